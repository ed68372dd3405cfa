/*
 * Gives the SOAP-over-HTTP client proxy class, which derives from SoapHttpClientProtocol, 28
 * public events whose handler lists can be changed from several threads without a lock. Each event
 * keeps its subscribers in one private delegate field. Its add and remove accessors take a
 * snapshot of that field, build a new combined or reduced delegate from it, and publish the result
 * with Interlocked.CompareExchange. When another thread has changed the field first, the accessor
 * retries from the newer value. Within these accessors each field is written only by its own
 * event, so the 28 events never interfere with one another. Subscribing and unsubscribing need no
 * particular order and may run at the same time on different threads.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Storage for SavCardRerutnAddAmtCompleted. It is null when nothing is subscribed;
        /// otherwise it holds a delegate whose invocation list contains every handler added and not
        /// yet removed, in the order the additions landed. The accessors replace this field with a
        /// new delegate each time instead of changing the one it holds, so a copy read earlier
        /// keeps the list it had at that moment.
        /// </summary>
        private SavCardRerutnAddAmtCompletedEventHandler SavCardRerutnAddAmtCompletedEvent;
        
        /// <summary>
        /// Like the other fields in this block, it has no initializer, so it starts as null. The
        /// first successful add turns it from null into the handler that was passed in.
        /// </summary>
        private GetVipCurConsumeAccCompletedEventHandler GetVipCurConsumeAccCompletedEvent;
        
        private VipaccRebyOrderCompletedEventHandler VipaccRebyOrderCompletedEvent;
        
        private VipaccRebyRateCompletedEventHandler VipaccRebyRateCompletedEvent;
        
        private InsertVipAccListCompletedEventHandler InsertVipAccListCompletedEvent;
        
        private GetLastVipPriceCompletedEventHandler GetLastVipPriceCompletedEvent;
        
        /// <summary>
        /// Separate from the IsTendVipSheetNO field just below, although the names differ only by
        /// Vip. A handler subscribed to one of these two events is never stored in the other's
        /// field.
        /// </summary>
        private IsTendSheetNOCompletedEventHandler IsTendSheetNOCompletedEvent;
        
        private IsTendVipSheetNOCompletedEventHandler IsTendVipSheetNOCompletedEvent;
        
        private ReturnTendCompletedEventHandler ReturnTendCompletedEvent;
        
        private GetSaleTendItemCompletedEventHandler GetSaleTendItemCompletedEvent;
        
        /// <summary>
        /// Unrelated to the GetFlowNoByMax field further down, despite the shared prefix. Each has
        /// its own storage and its own update loop.
        /// </summary>
        private GetFlowNoCompletedEventHandler GetFlowNoCompletedEvent;
        
        private GetGZNotPayCompletedEventHandler GetGZNotPayCompletedEvent;
        
        private SaveFJYBillCompletedEventHandler SaveFJYBillCompletedEvent;
        
        private SaveDepositCollectCompletedEventHandler SaveDepositCollectCompletedEvent;
        
        private GetDepositQueryCompletedEventHandler GetDepositQueryCompletedEvent;
        
        private IsMorePayToOrderCompletedEventHandler IsMorePayToOrderCompletedEvent;
        
        private UpdateDepositStatusCompletedEventHandler UpdateDepositStatusCompletedEvent;
        
        /// <summary>
        /// Independent of the SavePosLuggage field that follows. Adding to one event leaves the
        /// other event's list untouched.
        /// </summary>
        private SavePosLuggageEShop5CompletedEventHandler SavePosLuggageEShop5CompletedEvent;
        
        private SavePosLuggageCompletedEventHandler SavePosLuggageCompletedEvent;
        
        private SavePosCusOrderCompletedEventHandler SavePosCusOrderCompletedEvent;
        
        private TestConnectionCompletedEventHandler TestConnectionCompletedEvent;
        
        private GetConnectionCompletedEventHandler GetConnectionCompletedEvent;
        
        private GetServerTimeCompletedEventHandler GetServerTimeCompletedEvent;
        
        private GetDicSerTimeCompletedEventHandler GetDicSerTimeCompletedEvent;
        
        private UpdateBranchPriceCompletedEventHandler UpdateBranchPriceCompletedEvent;
        
        private GetFlowNoByMaxCompletedEventHandler GetFlowNoByMaxCompletedEvent;
        
        /// <summary>
        /// UploadPosSetting and UploadPosSettings, directly below, are two separate fields that
        /// differ by one letter. Make sure that each += and -= names the event it is meant for.
        /// </summary>
        private UploadPosSettingCompletedEventHandler UploadPosSettingCompletedEvent;
        
        private UploadPosSettingsCompletedEventHandler UploadPosSettingsCompletedEvent;

        /// <summary>
        /// Explicit add and remove accessors. Every += on this event runs the add block and every
        /// -= runs the remove block, and both update SavCardRerutnAddAmtCompletedEvent without
        /// taking a lock.
        /// </summary>
        public event SavCardRerutnAddAmtCompletedEventHandler SavCardRerutnAddAmtCompleted {
            add {
                // Plain read of the current list. The value may already be stale by the time it is
                // used, but that costs at most an extra pass of the loop, because the exchange
                // below checks this exact reference before it writes.
                SavCardRerutnAddAmtCompletedEventHandler SavCardRerutnAddAmtCompletedEventLocal = this.SavCardRerutnAddAmtCompletedEvent;
                SavCardRerutnAddAmtCompletedEventHandler SavCardRerutnAddAmtCompletedEvent2;
                // Each pass uses three references. The Local variable holds the newest value seen
                // in the field, the Event2 variable fixes that value as the expected one for this
                // attempt, and the Event3 variable holds the candidate list built from it.
                do {
                    SavCardRerutnAddAmtCompletedEvent2 = SavCardRerutnAddAmtCompletedEventLocal;
                    // Delegate.Combine never alters its inputs; it returns a delegate whose
                    // invocation list is the old list followed by value. If the field was null the
                    // result is value itself, and if value is null the result is the old list
                    // unchanged. The cast cannot fail because both operands have the same delegate
                    // type.
                    SavCardRerutnAddAmtCompletedEventHandler SavCardRerutnAddAmtCompletedEvent3 = ((SavCardRerutnAddAmtCompletedEventHandler)(System.Delegate.Combine(SavCardRerutnAddAmtCompletedEvent2, value)));
                    // CompareExchange writes the candidate only if the field still holds the
                    // expected reference, and it always returns what the field held before. The
                    // loop condition compares that return value with the expected one. Equal means
                    // the write happened; different means another thread won, and the returned
                    // value becomes the starting point of the next attempt.
                    SavCardRerutnAddAmtCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.SavCardRerutnAddAmtCompletedEvent, SavCardRerutnAddAmtCompletedEvent3, SavCardRerutnAddAmtCompletedEvent2);
                }
                    while (((object)SavCardRerutnAddAmtCompletedEventLocal != (object)SavCardRerutnAddAmtCompletedEvent2));
            }
            // Removal follows the add path step for step; only the call that builds the candidate
            // differs.
            remove {
                SavCardRerutnAddAmtCompletedEventHandler SavCardRerutnAddAmtCompletedEventLocal = this.SavCardRerutnAddAmtCompletedEvent;
                SavCardRerutnAddAmtCompletedEventHandler SavCardRerutnAddAmtCompletedEvent2;
                do {
                    SavCardRerutnAddAmtCompletedEvent2 = SavCardRerutnAddAmtCompletedEventLocal;
                    // Delegate.Remove returns a delegate without the last occurrence of value's
                    // invocation list. When value is not subscribed, it returns the old list
                    // object itself. When nothing would remain, it returns null.
                    SavCardRerutnAddAmtCompletedEventHandler SavCardRerutnAddAmtCompletedEvent3 = ((SavCardRerutnAddAmtCompletedEventHandler)(System.Delegate.Remove(SavCardRerutnAddAmtCompletedEvent2, value)));
                    SavCardRerutnAddAmtCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.SavCardRerutnAddAmtCompletedEvent, SavCardRerutnAddAmtCompletedEvent3, SavCardRerutnAddAmtCompletedEvent2);
                }
                    while (((object)SavCardRerutnAddAmtCompletedEventLocal != (object)SavCardRerutnAddAmtCompletedEvent2));
            }
        }
        
        /// <summary>
        /// Same retry pattern as the event above. The two events share no state, so heavy use of
        /// one never makes the other retry.
        /// </summary>
        public event GetVipCurConsumeAccCompletedEventHandler GetVipCurConsumeAccCompleted {
            add {
                GetVipCurConsumeAccCompletedEventHandler GetVipCurConsumeAccCompletedEventLocal = this.GetVipCurConsumeAccCompletedEvent;
                GetVipCurConsumeAccCompletedEventHandler GetVipCurConsumeAccCompletedEvent2;
                do {
                    GetVipCurConsumeAccCompletedEvent2 = GetVipCurConsumeAccCompletedEventLocal;
                    GetVipCurConsumeAccCompletedEventHandler GetVipCurConsumeAccCompletedEvent3 = ((GetVipCurConsumeAccCompletedEventHandler)(System.Delegate.Combine(GetVipCurConsumeAccCompletedEvent2, value)));
                    // The while condition casts both sides to object so that the check compares
                    // references. Delegate's own == compares targets and methods. With it, two
                    // distinct but equal lists would end the loop even though CompareExchange,
                    // which compares references, had refused the write.
                    GetVipCurConsumeAccCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetVipCurConsumeAccCompletedEvent, GetVipCurConsumeAccCompletedEvent3, GetVipCurConsumeAccCompletedEvent2);
                }
                    while (((object)GetVipCurConsumeAccCompletedEventLocal != (object)GetVipCurConsumeAccCompletedEvent2));
            }
            remove {
                GetVipCurConsumeAccCompletedEventHandler GetVipCurConsumeAccCompletedEventLocal = this.GetVipCurConsumeAccCompletedEvent;
                GetVipCurConsumeAccCompletedEventHandler GetVipCurConsumeAccCompletedEvent2;
                do {
                    GetVipCurConsumeAccCompletedEvent2 = GetVipCurConsumeAccCompletedEventLocal;
                    GetVipCurConsumeAccCompletedEventHandler GetVipCurConsumeAccCompletedEvent3 = ((GetVipCurConsumeAccCompletedEventHandler)(System.Delegate.Remove(GetVipCurConsumeAccCompletedEvent2, value)));
                    GetVipCurConsumeAccCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetVipCurConsumeAccCompletedEvent, GetVipCurConsumeAccCompletedEvent3, GetVipCurConsumeAccCompletedEvent2);
                }
                    while (((object)GetVipCurConsumeAccCompletedEventLocal != (object)GetVipCurConsumeAccCompletedEvent2));
            }
        }
        
        public event VipaccRebyOrderCompletedEventHandler VipaccRebyOrderCompleted {
            add {
                VipaccRebyOrderCompletedEventHandler VipaccRebyOrderCompletedEventLocal = this.VipaccRebyOrderCompletedEvent;
                VipaccRebyOrderCompletedEventHandler VipaccRebyOrderCompletedEvent2;
                do {
                    VipaccRebyOrderCompletedEvent2 = VipaccRebyOrderCompletedEventLocal;
                    VipaccRebyOrderCompletedEventHandler VipaccRebyOrderCompletedEvent3 = ((VipaccRebyOrderCompletedEventHandler)(System.Delegate.Combine(VipaccRebyOrderCompletedEvent2, value)));
                    // Worked race: the field holds [A], and threads T1 and T2 both read [A] and
                    // build [A,X] and [A,Y]. T1's exchange succeeds and returns [A]. T2's exchange
                    // finds [A,X] instead of [A], writes nothing and returns [A,X]. T2 then takes
                    // [A,X] as its expected value, builds [A,X,Y] and succeeds on the next pass,
                    // so no handler is lost.
                    VipaccRebyOrderCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.VipaccRebyOrderCompletedEvent, VipaccRebyOrderCompletedEvent3, VipaccRebyOrderCompletedEvent2);
                }
                    while (((object)VipaccRebyOrderCompletedEventLocal != (object)VipaccRebyOrderCompletedEvent2));
            }
            remove {
                VipaccRebyOrderCompletedEventHandler VipaccRebyOrderCompletedEventLocal = this.VipaccRebyOrderCompletedEvent;
                VipaccRebyOrderCompletedEventHandler VipaccRebyOrderCompletedEvent2;
                do {
                    VipaccRebyOrderCompletedEvent2 = VipaccRebyOrderCompletedEventLocal;
                    VipaccRebyOrderCompletedEventHandler VipaccRebyOrderCompletedEvent3 = ((VipaccRebyOrderCompletedEventHandler)(System.Delegate.Remove(VipaccRebyOrderCompletedEvent2, value)));
                    // A remove that races with an add retries the same way. With [A,B] in the
                    // field, a removal of A that computed [B] fails if another thread has just
                    // published [A,B,C]. It then recomputes from [A,B,C] and writes [B,C].
                    VipaccRebyOrderCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.VipaccRebyOrderCompletedEvent, VipaccRebyOrderCompletedEvent3, VipaccRebyOrderCompletedEvent2);
                }
                    while (((object)VipaccRebyOrderCompletedEventLocal != (object)VipaccRebyOrderCompletedEvent2));
            }
        }
        
        public event VipaccRebyRateCompletedEventHandler VipaccRebyRateCompleted {
            add {
                VipaccRebyRateCompletedEventHandler VipaccRebyRateCompletedEventLocal = this.VipaccRebyRateCompletedEvent;
                VipaccRebyRateCompletedEventHandler VipaccRebyRateCompletedEvent2;
                do {
                    VipaccRebyRateCompletedEvent2 = VipaccRebyRateCompletedEventLocal;
                    // Adding the same handler twice is not rejected. With [A] in the field, a
                    // second add of A yields [A,A], and A then runs twice each time the list is
                    // invoked.
                    VipaccRebyRateCompletedEventHandler VipaccRebyRateCompletedEvent3 = ((VipaccRebyRateCompletedEventHandler)(System.Delegate.Combine(VipaccRebyRateCompletedEvent2, value)));
                    VipaccRebyRateCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.VipaccRebyRateCompletedEvent, VipaccRebyRateCompletedEvent3, VipaccRebyRateCompletedEvent2);
                }
                    while (((object)VipaccRebyRateCompletedEventLocal != (object)VipaccRebyRateCompletedEvent2));
            }
            remove {
                VipaccRebyRateCompletedEventHandler VipaccRebyRateCompletedEventLocal = this.VipaccRebyRateCompletedEvent;
                VipaccRebyRateCompletedEventHandler VipaccRebyRateCompletedEvent2;
                do {
                    VipaccRebyRateCompletedEvent2 = VipaccRebyRateCompletedEventLocal;
                    // One remove takes away a single occurrence, the last one: removing A from
                    // [A,B,A] leaves [A,B]. Taking a duplicated handler off completely needs one
                    // remove per add.
                    VipaccRebyRateCompletedEventHandler VipaccRebyRateCompletedEvent3 = ((VipaccRebyRateCompletedEventHandler)(System.Delegate.Remove(VipaccRebyRateCompletedEvent2, value)));
                    VipaccRebyRateCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.VipaccRebyRateCompletedEvent, VipaccRebyRateCompletedEvent3, VipaccRebyRateCompletedEvent2);
                }
                    while (((object)VipaccRebyRateCompletedEventLocal != (object)VipaccRebyRateCompletedEvent2));
            }
        }
        
        public event InsertVipAccListCompletedEventHandler InsertVipAccListCompleted {
            add {
                InsertVipAccListCompletedEventHandler InsertVipAccListCompletedEventLocal = this.InsertVipAccListCompletedEvent;
                InsertVipAccListCompletedEventHandler InsertVipAccListCompletedEvent2;
                do {
                    InsertVipAccListCompletedEvent2 = InsertVipAccListCompletedEventLocal;
                    // A null handler passes straight through. Combine(old, null) returns old, so
                    // the exchange writes back the same reference, succeeds on the first pass and
                    // leaves the list as it was.
                    InsertVipAccListCompletedEventHandler InsertVipAccListCompletedEvent3 = ((InsertVipAccListCompletedEventHandler)(System.Delegate.Combine(InsertVipAccListCompletedEvent2, value)));
                    InsertVipAccListCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.InsertVipAccListCompletedEvent, InsertVipAccListCompletedEvent3, InsertVipAccListCompletedEvent2);
                }
                    while (((object)InsertVipAccListCompletedEventLocal != (object)InsertVipAccListCompletedEvent2));
            }
            remove {
                InsertVipAccListCompletedEventHandler InsertVipAccListCompletedEventLocal = this.InsertVipAccListCompletedEvent;
                InsertVipAccListCompletedEventHandler InsertVipAccListCompletedEvent2;
                do {
                    InsertVipAccListCompletedEvent2 = InsertVipAccListCompletedEventLocal;
                    // A null handler on removal behaves the same way, because Remove(old, null)
                    // returns old. Removing anything while the field is null yields null, and
                    // exchanging null for null succeeds at once.
                    InsertVipAccListCompletedEventHandler InsertVipAccListCompletedEvent3 = ((InsertVipAccListCompletedEventHandler)(System.Delegate.Remove(InsertVipAccListCompletedEvent2, value)));
                    InsertVipAccListCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.InsertVipAccListCompletedEvent, InsertVipAccListCompletedEvent3, InsertVipAccListCompletedEvent2);
                }
                    while (((object)InsertVipAccListCompletedEventLocal != (object)InsertVipAccListCompletedEvent2));
            }
        }
        
        public event GetLastVipPriceCompletedEventHandler GetLastVipPriceCompleted {
            add {
                GetLastVipPriceCompletedEventHandler GetLastVipPriceCompletedEventLocal = this.GetLastVipPriceCompletedEvent;
                GetLastVipPriceCompletedEventHandler GetLastVipPriceCompletedEvent2;
                do {
                    GetLastVipPriceCompletedEvent2 = GetLastVipPriceCompletedEventLocal;
                    // Sequential adds keep their order. Adding A, then B, then C gives the list
                    // [A,B,C], and the list invokes them in that order.
                    GetLastVipPriceCompletedEventHandler GetLastVipPriceCompletedEvent3 = ((GetLastVipPriceCompletedEventHandler)(System.Delegate.Combine(GetLastVipPriceCompletedEvent2, value)));
                    GetLastVipPriceCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetLastVipPriceCompletedEvent, GetLastVipPriceCompletedEvent3, GetLastVipPriceCompletedEvent2);
                }
                    while (((object)GetLastVipPriceCompletedEventLocal != (object)GetLastVipPriceCompletedEvent2));
            }
            remove {
                GetLastVipPriceCompletedEventHandler GetLastVipPriceCompletedEventLocal = this.GetLastVipPriceCompletedEvent;
                GetLastVipPriceCompletedEventHandler GetLastVipPriceCompletedEvent2;
                do {
                    GetLastVipPriceCompletedEvent2 = GetLastVipPriceCompletedEventLocal;
                    // Removal matches by delegate equality, which compares the target object and
                    // the method, not the delegate instance. A new delegate built from the same
                    // method on the same object therefore removes one that was added earlier.
                    GetLastVipPriceCompletedEventHandler GetLastVipPriceCompletedEvent3 = ((GetLastVipPriceCompletedEventHandler)(System.Delegate.Remove(GetLastVipPriceCompletedEvent2, value)));
                    GetLastVipPriceCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetLastVipPriceCompletedEvent, GetLastVipPriceCompletedEvent3, GetLastVipPriceCompletedEvent2);
                }
                    while (((object)GetLastVipPriceCompletedEventLocal != (object)GetLastVipPriceCompletedEvent2));
            }
        }
        
        public event IsTendSheetNOCompletedEventHandler IsTendSheetNOCompleted {
            add {
                IsTendSheetNOCompletedEventHandler IsTendSheetNOCompletedEventLocal = this.IsTendSheetNOCompletedEvent;
                IsTendSheetNOCompletedEventHandler IsTendSheetNOCompletedEvent2;
                do {
                    IsTendSheetNOCompletedEvent2 = IsTendSheetNOCompletedEventLocal;
                    // value may itself be a multicast delegate. Combine appends all of its entries
                    // in order, so adding [B,C] to [A] gives [A,B,C].
                    IsTendSheetNOCompletedEventHandler IsTendSheetNOCompletedEvent3 = ((IsTendSheetNOCompletedEventHandler)(System.Delegate.Combine(IsTendSheetNOCompletedEvent2, value)));
                    IsTendSheetNOCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.IsTendSheetNOCompletedEvent, IsTendSheetNOCompletedEvent3, IsTendSheetNOCompletedEvent2);
                }
                    while (((object)IsTendSheetNOCompletedEventLocal != (object)IsTendSheetNOCompletedEvent2));
            }
            remove {
                IsTendSheetNOCompletedEventHandler IsTendSheetNOCompletedEventLocal = this.IsTendSheetNOCompletedEvent;
                IsTendSheetNOCompletedEventHandler IsTendSheetNOCompletedEvent2;
                do {
                    IsTendSheetNOCompletedEvent2 = IsTendSheetNOCompletedEventLocal;
                    // Removing a multicast value works only when its whole list appears as a
                    // contiguous run. From [A,B,C], removing [B,C] leaves [A]. Removing [A,C]
                    // leaves the list unchanged, because A and C are not adjacent.
                    IsTendSheetNOCompletedEventHandler IsTendSheetNOCompletedEvent3 = ((IsTendSheetNOCompletedEventHandler)(System.Delegate.Remove(IsTendSheetNOCompletedEvent2, value)));
                    IsTendSheetNOCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.IsTendSheetNOCompletedEvent, IsTendSheetNOCompletedEvent3, IsTendSheetNOCompletedEvent2);
                }
                    while (((object)IsTendSheetNOCompletedEventLocal != (object)IsTendSheetNOCompletedEvent2));
            }
        }
        
        public event IsTendVipSheetNOCompletedEventHandler IsTendVipSheetNOCompleted {
            add {
                IsTendVipSheetNOCompletedEventHandler IsTendVipSheetNOCompletedEventLocal = this.IsTendVipSheetNOCompletedEvent;
                IsTendVipSheetNOCompletedEventHandler IsTendVipSheetNOCompletedEvent2;
                do {
                    IsTendVipSheetNOCompletedEvent2 = IsTendVipSheetNOCompletedEventLocal;
                    // Every update publishes a newly built delegate, so any reader that copied the
                    // field keeps a fixed list. If the field moves from [A] to [A,B] after that
                    // copy was taken, the copy still holds only A.
                    IsTendVipSheetNOCompletedEventHandler IsTendVipSheetNOCompletedEvent3 = ((IsTendVipSheetNOCompletedEventHandler)(System.Delegate.Combine(IsTendVipSheetNOCompletedEvent2, value)));
                    IsTendVipSheetNOCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.IsTendVipSheetNOCompletedEvent, IsTendVipSheetNOCompletedEvent3, IsTendVipSheetNOCompletedEvent2);
                }
                    while (((object)IsTendVipSheetNOCompletedEventLocal != (object)IsTendVipSheetNOCompletedEvent2));
            }
            remove {
                IsTendVipSheetNOCompletedEventHandler IsTendVipSheetNOCompletedEventLocal = this.IsTendVipSheetNOCompletedEvent;
                IsTendVipSheetNOCompletedEventHandler IsTendVipSheetNOCompletedEvent2;
                do {
                    IsTendVipSheetNOCompletedEvent2 = IsTendVipSheetNOCompletedEventLocal;
                    // Likewise, removing a handler does not affect a copy of the field taken
                    // before the removal; that copy still contains the handler.
                    IsTendVipSheetNOCompletedEventHandler IsTendVipSheetNOCompletedEvent3 = ((IsTendVipSheetNOCompletedEventHandler)(System.Delegate.Remove(IsTendVipSheetNOCompletedEvent2, value)));
                    IsTendVipSheetNOCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.IsTendVipSheetNOCompletedEvent, IsTendVipSheetNOCompletedEvent3, IsTendVipSheetNOCompletedEvent2);
                }
                    while (((object)IsTendVipSheetNOCompletedEventLocal != (object)IsTendVipSheetNOCompletedEvent2));
            }
        }
        
        public event ReturnTendCompletedEventHandler ReturnTendCompleted {
            add {
                ReturnTendCompletedEventHandler ReturnTendCompletedEventLocal = this.ReturnTendCompletedEvent;
                ReturnTendCompletedEventHandler ReturnTendCompletedEvent2;
                do {
                    ReturnTendCompletedEvent2 = ReturnTendCompletedEventLocal;
                    ReturnTendCompletedEventHandler ReturnTendCompletedEvent3 = ((ReturnTendCompletedEventHandler)(System.Delegate.Combine(ReturnTendCompletedEvent2, value)));
                    // The exchange compares references only. If other threads change the field and
                    // then put the very same delegate object back, this exchange still succeeds.
                    // That result is correct here, because one delegate object always stands for
                    // one unchangeable list.
                    ReturnTendCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.ReturnTendCompletedEvent, ReturnTendCompletedEvent3, ReturnTendCompletedEvent2);
                }
                    while (((object)ReturnTendCompletedEventLocal != (object)ReturnTendCompletedEvent2));
            }
            remove {
                ReturnTendCompletedEventHandler ReturnTendCompletedEventLocal = this.ReturnTendCompletedEvent;
                ReturnTendCompletedEventHandler ReturnTendCompletedEvent2;
                do {
                    ReturnTendCompletedEvent2 = ReturnTendCompletedEventLocal;
                    ReturnTendCompletedEventHandler ReturnTendCompletedEvent3 = ((ReturnTendCompletedEventHandler)(System.Delegate.Remove(ReturnTendCompletedEvent2, value)));
                    // There is no lock, so neither accessor ever blocks. Under contention a thread
                    // repeats the read, rebuild and exchange until its own write lands, and each
                    // failed pass means another thread's write succeeded.
                    ReturnTendCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.ReturnTendCompletedEvent, ReturnTendCompletedEvent3, ReturnTendCompletedEvent2);
                }
                    while (((object)ReturnTendCompletedEventLocal != (object)ReturnTendCompletedEvent2));
            }
        }
        
        public event GetSaleTendItemCompletedEventHandler GetSaleTendItemCompleted {
            add {
                GetSaleTendItemCompletedEventHandler GetSaleTendItemCompletedEventLocal = this.GetSaleTendItemCompletedEvent;
                GetSaleTendItemCompletedEventHandler GetSaleTendItemCompletedEvent2;
                do {
                    GetSaleTendItemCompletedEvent2 = GetSaleTendItemCompletedEventLocal;
                    GetSaleTendItemCompletedEventHandler GetSaleTendItemCompletedEvent3 = ((GetSaleTendItemCompletedEventHandler)(System.Delegate.Combine(GetSaleTendItemCompletedEvent2, value)));
                    // Interlocked.CompareExchange performs its comparison and write as one atomic
                    // step and acts as a full memory barrier. The new list is therefore never
                    // half-written, and this thread's surrounding memory accesses are not
                    // reordered across it.
                    GetSaleTendItemCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetSaleTendItemCompletedEvent, GetSaleTendItemCompletedEvent3, GetSaleTendItemCompletedEvent2);
                }
                    while (((object)GetSaleTendItemCompletedEventLocal != (object)GetSaleTendItemCompletedEvent2));
            }
            remove {
                GetSaleTendItemCompletedEventHandler GetSaleTendItemCompletedEventLocal = this.GetSaleTendItemCompletedEvent;
                GetSaleTendItemCompletedEventHandler GetSaleTendItemCompletedEvent2;
                do {
                    GetSaleTendItemCompletedEvent2 = GetSaleTendItemCompletedEventLocal;
                    GetSaleTendItemCompletedEventHandler GetSaleTendItemCompletedEvent3 = ((GetSaleTendItemCompletedEventHandler)(System.Delegate.Remove(GetSaleTendItemCompletedEvent2, value)));
                    // A failed pass throws away the delegate it built and redoes the work from the
                    // newer value, so a half-applied change never reaches the field.
                    GetSaleTendItemCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetSaleTendItemCompletedEvent, GetSaleTendItemCompletedEvent3, GetSaleTendItemCompletedEvent2);
                }
                    while (((object)GetSaleTendItemCompletedEventLocal != (object)GetSaleTendItemCompletedEvent2));
            }
        }
        
        public event GetFlowNoCompletedEventHandler GetFlowNoCompleted {
            add {
                GetFlowNoCompletedEventHandler GetFlowNoCompletedEventLocal = this.GetFlowNoCompletedEvent;
                GetFlowNoCompletedEventHandler GetFlowNoCompletedEvent2;
                do {
                    GetFlowNoCompletedEvent2 = GetFlowNoCompletedEventLocal;
                    // First subscription: the field is null and Combine(null, H) returns H itself.
                    // The exchange of null for H then succeeds, unless another add got there
                    // first; in that case the next pass combines H with that thread's handler.
                    GetFlowNoCompletedEventHandler GetFlowNoCompletedEvent3 = ((GetFlowNoCompletedEventHandler)(System.Delegate.Combine(GetFlowNoCompletedEvent2, value)));
                    GetFlowNoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetFlowNoCompletedEvent, GetFlowNoCompletedEvent3, GetFlowNoCompletedEvent2);
                }
                    while (((object)GetFlowNoCompletedEventLocal != (object)GetFlowNoCompletedEvent2));
            }
            remove {
                GetFlowNoCompletedEventHandler GetFlowNoCompletedEventLocal = this.GetFlowNoCompletedEvent;
                GetFlowNoCompletedEventHandler GetFlowNoCompletedEvent2;
                do {
                    GetFlowNoCompletedEvent2 = GetFlowNoCompletedEventLocal;
                    // Last unsubscription: with only H in the field, Remove(H, H) returns null.
                    // After the exchange the field is null again, exactly as it was before any
                    // handler was added.
                    GetFlowNoCompletedEventHandler GetFlowNoCompletedEvent3 = ((GetFlowNoCompletedEventHandler)(System.Delegate.Remove(GetFlowNoCompletedEvent2, value)));
                    GetFlowNoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetFlowNoCompletedEvent, GetFlowNoCompletedEvent3, GetFlowNoCompletedEvent2);
                }
                    while (((object)GetFlowNoCompletedEventLocal != (object)GetFlowNoCompletedEvent2));
            }
        }
        
        public event GetGZNotPayCompletedEventHandler GetGZNotPayCompleted {
            add {
                GetGZNotPayCompletedEventHandler GetGZNotPayCompletedEventLocal = this.GetGZNotPayCompletedEvent;
                GetGZNotPayCompletedEventHandler GetGZNotPayCompletedEvent2;
                do {
                    GetGZNotPayCompletedEvent2 = GetGZNotPayCompletedEventLocal;
                    // If one thread adds H while another removes H, the outcome depends on which
                    // exchange lands first. When the remove lands first, H is not yet present, so
                    // the list stays as it was and the add then leaves H subscribed. When the add
                    // lands first, the remove takes H out again.
                    GetGZNotPayCompletedEventHandler GetGZNotPayCompletedEvent3 = ((GetGZNotPayCompletedEventHandler)(System.Delegate.Combine(GetGZNotPayCompletedEvent2, value)));
                    GetGZNotPayCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetGZNotPayCompletedEvent, GetGZNotPayCompletedEvent3, GetGZNotPayCompletedEvent2);
                }
                    while (((object)GetGZNotPayCompletedEventLocal != (object)GetGZNotPayCompletedEvent2));
            }
            remove {
                GetGZNotPayCompletedEventHandler GetGZNotPayCompletedEventLocal = this.GetGZNotPayCompletedEvent;
                GetGZNotPayCompletedEventHandler GetGZNotPayCompletedEvent2;
                do {
                    GetGZNotPayCompletedEvent2 = GetGZNotPayCompletedEventLocal;
                    // The remove builds its candidate from whatever list it last saw. Handlers
                    // added by other threads after that moment are picked up on a retry rather
                    // than dropped.
                    GetGZNotPayCompletedEventHandler GetGZNotPayCompletedEvent3 = ((GetGZNotPayCompletedEventHandler)(System.Delegate.Remove(GetGZNotPayCompletedEvent2, value)));
                    GetGZNotPayCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetGZNotPayCompletedEvent, GetGZNotPayCompletedEvent3, GetGZNotPayCompletedEvent2);
                }
                    while (((object)GetGZNotPayCompletedEventLocal != (object)GetGZNotPayCompletedEvent2));
            }
        }
        
        public event SaveFJYBillCompletedEventHandler SaveFJYBillCompleted {
            add {
                SaveFJYBillCompletedEventHandler SaveFJYBillCompletedEventLocal = this.SaveFJYBillCompletedEvent;
                SaveFJYBillCompletedEventHandler SaveFJYBillCompletedEvent2;
                do {
                    SaveFJYBillCompletedEvent2 = SaveFJYBillCompletedEventLocal;
                    // All three locals belong to the calling thread, so concurrent callers never
                    // see each other's expected or candidate values. The field is the only thing
                    // they share.
                    SaveFJYBillCompletedEventHandler SaveFJYBillCompletedEvent3 = ((SaveFJYBillCompletedEventHandler)(System.Delegate.Combine(SaveFJYBillCompletedEvent2, value)));
                    SaveFJYBillCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.SaveFJYBillCompletedEvent, SaveFJYBillCompletedEvent3, SaveFJYBillCompletedEvent2);
                }
                    while (((object)SaveFJYBillCompletedEventLocal != (object)SaveFJYBillCompletedEvent2));
            }
            remove {
                SaveFJYBillCompletedEventHandler SaveFJYBillCompletedEventLocal = this.SaveFJYBillCompletedEvent;
                SaveFJYBillCompletedEventHandler SaveFJYBillCompletedEvent2;
                do {
                    SaveFJYBillCompletedEvent2 = SaveFJYBillCompletedEventLocal;
                    // Each local refers to a delegate that cannot change. Reading such a local
                    // several times within one pass therefore always gives the same list, even
                    // while other threads replace the field.
                    SaveFJYBillCompletedEventHandler SaveFJYBillCompletedEvent3 = ((SaveFJYBillCompletedEventHandler)(System.Delegate.Remove(SaveFJYBillCompletedEvent2, value)));
                    SaveFJYBillCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.SaveFJYBillCompletedEvent, SaveFJYBillCompletedEvent3, SaveFJYBillCompletedEvent2);
                }
                    while (((object)SaveFJYBillCompletedEventLocal != (object)SaveFJYBillCompletedEvent2));
            }
        }
        
        public event SaveDepositCollectCompletedEventHandler SaveDepositCollectCompleted {
            add {
                SaveDepositCollectCompletedEventHandler SaveDepositCollectCompletedEventLocal = this.SaveDepositCollectCompletedEvent;
                SaveDepositCollectCompletedEventHandler SaveDepositCollectCompletedEvent2;
                do {
                    SaveDepositCollectCompletedEvent2 = SaveDepositCollectCompletedEventLocal;
                    // Three adds X, Y and Z from three threads, starting from null, finish with
                    // all three in the list in the order their exchanges succeeded, for example
                    // [Y,X,Z]. The order is predictable only for adds made one after another.
                    SaveDepositCollectCompletedEventHandler SaveDepositCollectCompletedEvent3 = ((SaveDepositCollectCompletedEventHandler)(System.Delegate.Combine(SaveDepositCollectCompletedEvent2, value)));
                    SaveDepositCollectCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.SaveDepositCollectCompletedEvent, SaveDepositCollectCompletedEvent3, SaveDepositCollectCompletedEvent2);
                }
                    while (((object)SaveDepositCollectCompletedEventLocal != (object)SaveDepositCollectCompletedEvent2));
            }
            remove {
                SaveDepositCollectCompletedEventHandler SaveDepositCollectCompletedEventLocal = this.SaveDepositCollectCompletedEvent;
                SaveDepositCollectCompletedEventHandler SaveDepositCollectCompletedEvent2;
                do {
                    SaveDepositCollectCompletedEvent2 = SaveDepositCollectCompletedEventLocal;
                    // Removing a handler that was never added, say Q from [X,Y], returns the same
                    // [X,Y] object. The exchange writes that object back, and the loop ends after
                    // one pass without changing anything.
                    SaveDepositCollectCompletedEventHandler SaveDepositCollectCompletedEvent3 = ((SaveDepositCollectCompletedEventHandler)(System.Delegate.Remove(SaveDepositCollectCompletedEvent2, value)));
                    SaveDepositCollectCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.SaveDepositCollectCompletedEvent, SaveDepositCollectCompletedEvent3, SaveDepositCollectCompletedEvent2);
                }
                    while (((object)SaveDepositCollectCompletedEventLocal != (object)SaveDepositCollectCompletedEvent2));
            }
        }
        
        public event GetDepositQueryCompletedEventHandler GetDepositQueryCompleted {
            add {
                GetDepositQueryCompletedEventHandler GetDepositQueryCompletedEventLocal = this.GetDepositQueryCompletedEvent;
                GetDepositQueryCompletedEventHandler GetDepositQueryCompletedEvent2;
                do {
                    GetDepositQueryCompletedEvent2 = GetDepositQueryCompletedEventLocal;
                    // The field holds a reference to each subscribed handler, and through it to
                    // the handler's target object. While this proxy is reachable and the handler
                    // is still subscribed, that target stays reachable too.
                    GetDepositQueryCompletedEventHandler GetDepositQueryCompletedEvent3 = ((GetDepositQueryCompletedEventHandler)(System.Delegate.Combine(GetDepositQueryCompletedEvent2, value)));
                    GetDepositQueryCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetDepositQueryCompletedEvent, GetDepositQueryCompletedEvent3, GetDepositQueryCompletedEvent2);
                }
                    while (((object)GetDepositQueryCompletedEventLocal != (object)GetDepositQueryCompletedEvent2));
            }
            remove {
                GetDepositQueryCompletedEventHandler GetDepositQueryCompletedEventLocal = this.GetDepositQueryCompletedEvent;
                GetDepositQueryCompletedEventHandler GetDepositQueryCompletedEvent2;
                do {
                    GetDepositQueryCompletedEvent2 = GetDepositQueryCompletedEventLocal;
                    // Unsubscribing is what releases that reference. After the exchange that
                    // removes the handler, this field no longer keeps the handler's target alive.
                    GetDepositQueryCompletedEventHandler GetDepositQueryCompletedEvent3 = ((GetDepositQueryCompletedEventHandler)(System.Delegate.Remove(GetDepositQueryCompletedEvent2, value)));
                    GetDepositQueryCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetDepositQueryCompletedEvent, GetDepositQueryCompletedEvent3, GetDepositQueryCompletedEvent2);
                }
                    while (((object)GetDepositQueryCompletedEventLocal != (object)GetDepositQueryCompletedEvent2));
            }
        }
        
        public event IsMorePayToOrderCompletedEventHandler IsMorePayToOrderCompleted {
            add {
                IsMorePayToOrderCompletedEventHandler IsMorePayToOrderCompletedEventLocal = this.IsMorePayToOrderCompletedEvent;
                IsMorePayToOrderCompletedEventHandler IsMorePayToOrderCompletedEvent2;
                do {
                    IsMorePayToOrderCompletedEvent2 = IsMorePayToOrderCompletedEventLocal;
                    IsMorePayToOrderCompletedEventHandler IsMorePayToOrderCompletedEvent3 = ((IsMorePayToOrderCompletedEventHandler)(System.Delegate.Combine(IsMorePayToOrderCompletedEvent2, value)));
                    // The do-while form guarantees at least one exchange even when nothing
                    // changes. For an add or remove that has no effect, that exchange simply
                    // writes back the same reference.
                    IsMorePayToOrderCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.IsMorePayToOrderCompletedEvent, IsMorePayToOrderCompletedEvent3, IsMorePayToOrderCompletedEvent2);
                }
                    while (((object)IsMorePayToOrderCompletedEventLocal != (object)IsMorePayToOrderCompletedEvent2));
            }
            remove {
                IsMorePayToOrderCompletedEventHandler IsMorePayToOrderCompletedEventLocal = this.IsMorePayToOrderCompletedEvent;
                IsMorePayToOrderCompletedEventHandler IsMorePayToOrderCompletedEvent2;
                do {
                    IsMorePayToOrderCompletedEvent2 = IsMorePayToOrderCompletedEventLocal;
                    IsMorePayToOrderCompletedEventHandler IsMorePayToOrderCompletedEvent3 = ((IsMorePayToOrderCompletedEventHandler)(System.Delegate.Remove(IsMorePayToOrderCompletedEvent2, value)));
                    // Remove only matches when delegate equality holds. Passing the very delegate
                    // instance that was given to += always matches if it is still in the list,
                    // which makes that the simplest way to take a lambda handler back off.
                    IsMorePayToOrderCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.IsMorePayToOrderCompletedEvent, IsMorePayToOrderCompletedEvent3, IsMorePayToOrderCompletedEvent2);
                }
                    while (((object)IsMorePayToOrderCompletedEventLocal != (object)IsMorePayToOrderCompletedEvent2));
            }
        }
        
        public event UpdateDepositStatusCompletedEventHandler UpdateDepositStatusCompleted {
            add {
                UpdateDepositStatusCompletedEventHandler UpdateDepositStatusCompletedEventLocal = this.UpdateDepositStatusCompletedEvent;
                UpdateDepositStatusCompletedEventHandler UpdateDepositStatusCompletedEvent2;
                do {
                    UpdateDepositStatusCompletedEvent2 = UpdateDepositStatusCompletedEventLocal;
                    UpdateDepositStatusCompletedEventHandler UpdateDepositStatusCompletedEvent3 = ((UpdateDepositStatusCompletedEventHandler)(System.Delegate.Combine(UpdateDepositStatusCompletedEvent2, value)));
                    // This is the generic CompareExchange overload, inferred from the field's
                    // type. The written and returned values are therefore already the handler
                    // type, and the loop needs no cast after the exchange.
                    UpdateDepositStatusCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.UpdateDepositStatusCompletedEvent, UpdateDepositStatusCompletedEvent3, UpdateDepositStatusCompletedEvent2);
                }
                    while (((object)UpdateDepositStatusCompletedEventLocal != (object)UpdateDepositStatusCompletedEvent2));
            }
            remove {
                UpdateDepositStatusCompletedEventHandler UpdateDepositStatusCompletedEventLocal = this.UpdateDepositStatusCompletedEvent;
                UpdateDepositStatusCompletedEventHandler UpdateDepositStatusCompletedEvent2;
                do {
                    UpdateDepositStatusCompletedEvent2 = UpdateDepositStatusCompletedEventLocal;
                    UpdateDepositStatusCompletedEventHandler UpdateDepositStatusCompletedEvent3 = ((UpdateDepositStatusCompletedEventHandler)(System.Delegate.Remove(UpdateDepositStatusCompletedEvent2, value)));
                    // Removing from the middle keeps the other handlers in order: [A,B,C] without
                    // B becomes [A,C].
                    UpdateDepositStatusCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.UpdateDepositStatusCompletedEvent, UpdateDepositStatusCompletedEvent3, UpdateDepositStatusCompletedEvent2);
                }
                    while (((object)UpdateDepositStatusCompletedEventLocal != (object)UpdateDepositStatusCompletedEvent2));
            }
        }
        
        public event SavePosLuggageEShop5CompletedEventHandler SavePosLuggageEShop5Completed {
            add {
                SavePosLuggageEShop5CompletedEventHandler SavePosLuggageEShop5CompletedEventLocal = this.SavePosLuggageEShop5CompletedEvent;
                SavePosLuggageEShop5CompletedEventHandler SavePosLuggageEShop5CompletedEvent2;
                do {
                    // A retry does not read the field again. It reuses the value CompareExchange
                    // returned, which is what the field held at the moment of the failed exchange.
                    SavePosLuggageEShop5CompletedEvent2 = SavePosLuggageEShop5CompletedEventLocal;
                    SavePosLuggageEShop5CompletedEventHandler SavePosLuggageEShop5CompletedEvent3 = ((SavePosLuggageEShop5CompletedEventHandler)(System.Delegate.Combine(SavePosLuggageEShop5CompletedEvent2, value)));
                    SavePosLuggageEShop5CompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.SavePosLuggageEShop5CompletedEvent, SavePosLuggageEShop5CompletedEvent3, SavePosLuggageEShop5CompletedEvent2);
                }
                    while (((object)SavePosLuggageEShop5CompletedEventLocal != (object)SavePosLuggageEShop5CompletedEvent2));
            }
            remove {
                SavePosLuggageEShop5CompletedEventHandler SavePosLuggageEShop5CompletedEventLocal = this.SavePosLuggageEShop5CompletedEvent;
                SavePosLuggageEShop5CompletedEventHandler SavePosLuggageEShop5CompletedEvent2;
                do {
                    SavePosLuggageEShop5CompletedEvent2 = SavePosLuggageEShop5CompletedEventLocal;
                    // When removal leaves a single handler, the result is that handler's own
                    // delegate rather than a one-entry list. For example, [A,B] minus B puts A
                    // itself back into the field.
                    SavePosLuggageEShop5CompletedEventHandler SavePosLuggageEShop5CompletedEvent3 = ((SavePosLuggageEShop5CompletedEventHandler)(System.Delegate.Remove(SavePosLuggageEShop5CompletedEvent2, value)));
                    SavePosLuggageEShop5CompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.SavePosLuggageEShop5CompletedEvent, SavePosLuggageEShop5CompletedEvent3, SavePosLuggageEShop5CompletedEvent2);
                }
                    while (((object)SavePosLuggageEShop5CompletedEventLocal != (object)SavePosLuggageEShop5CompletedEvent2));
            }
        }
        
        /// <summary>
        /// Because this is an event rather than a public delegate field, outside code can only use
        /// += and -=, and both route through these accessors. Outside code cannot overwrite or
        /// clear the whole list with one assignment.
        /// </summary>
        public event SavePosLuggageCompletedEventHandler SavePosLuggageCompleted {
            add {
                SavePosLuggageCompletedEventHandler SavePosLuggageCompletedEventLocal = this.SavePosLuggageCompletedEvent;
                SavePosLuggageCompletedEventHandler SavePosLuggageCompletedEvent2;
                do {
                    SavePosLuggageCompletedEvent2 = SavePosLuggageCompletedEventLocal;
                    SavePosLuggageCompletedEventHandler SavePosLuggageCompletedEvent3 = ((SavePosLuggageCompletedEventHandler)(System.Delegate.Combine(SavePosLuggageCompletedEvent2, value)));
                    SavePosLuggageCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.SavePosLuggageCompletedEvent, SavePosLuggageCompletedEvent3, SavePosLuggageCompletedEvent2);
                }
                    while (((object)SavePosLuggageCompletedEventLocal != (object)SavePosLuggageCompletedEvent2));
            }
            remove {
                SavePosLuggageCompletedEventHandler SavePosLuggageCompletedEventLocal = this.SavePosLuggageCompletedEvent;
                SavePosLuggageCompletedEventHandler SavePosLuggageCompletedEvent2;
                do {
                    SavePosLuggageCompletedEvent2 = SavePosLuggageCompletedEventLocal;
                    // Add and remove contend for this same field, so a remove can force an add to
                    // retry and the reverse. The two accessors never work on separate copies.
                    SavePosLuggageCompletedEventHandler SavePosLuggageCompletedEvent3 = ((SavePosLuggageCompletedEventHandler)(System.Delegate.Remove(SavePosLuggageCompletedEvent2, value)));
                    SavePosLuggageCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.SavePosLuggageCompletedEvent, SavePosLuggageCompletedEvent3, SavePosLuggageCompletedEvent2);
                }
                    while (((object)SavePosLuggageCompletedEventLocal != (object)SavePosLuggageCompletedEvent2));
            }
        }
        
        public event SavePosCusOrderCompletedEventHandler SavePosCusOrderCompleted {
            add {
                SavePosCusOrderCompletedEventHandler SavePosCusOrderCompletedEventLocal = this.SavePosCusOrderCompletedEvent;
                SavePosCusOrderCompletedEventHandler SavePosCusOrderCompletedEvent2;
                do {
                    SavePosCusOrderCompletedEvent2 = SavePosCusOrderCompletedEventLocal;
                    // With N threads adding at once, each thread fails only when another thread's
                    // write landed between its read and its exchange. Each of them therefore needs
                    // at most N passes; for example, with three threads the slowest finishes on
                    // its third pass.
                    SavePosCusOrderCompletedEventHandler SavePosCusOrderCompletedEvent3 = ((SavePosCusOrderCompletedEventHandler)(System.Delegate.Combine(SavePosCusOrderCompletedEvent2, value)));
                    SavePosCusOrderCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.SavePosCusOrderCompletedEvent, SavePosCusOrderCompletedEvent3, SavePosCusOrderCompletedEvent2);
                }
                    while (((object)SavePosCusOrderCompletedEventLocal != (object)SavePosCusOrderCompletedEvent2));
            }
            remove {
                SavePosCusOrderCompletedEventHandler SavePosCusOrderCompletedEventLocal = this.SavePosCusOrderCompletedEvent;
                SavePosCusOrderCompletedEventHandler SavePosCusOrderCompletedEvent2;
                do {
                    SavePosCusOrderCompletedEvent2 = SavePosCusOrderCompletedEventLocal;
                    // Suppose a handler subscribed once is removed by two threads at once. The
                    // first exchange takes it out. The second thread's exchange fails, and its
                    // next pass finds no match, so Remove returns the list unchanged and the
                    // handler comes off only once.
                    SavePosCusOrderCompletedEventHandler SavePosCusOrderCompletedEvent3 = ((SavePosCusOrderCompletedEventHandler)(System.Delegate.Remove(SavePosCusOrderCompletedEvent2, value)));
                    SavePosCusOrderCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.SavePosCusOrderCompletedEvent, SavePosCusOrderCompletedEvent3, SavePosCusOrderCompletedEvent2);
                }
                    while (((object)SavePosCusOrderCompletedEventLocal != (object)SavePosCusOrderCompletedEvent2));
            }
        }
        
        public event TestConnectionCompletedEventHandler TestConnectionCompleted {
            add {
                TestConnectionCompletedEventHandler TestConnectionCompletedEventLocal = this.TestConnectionCompletedEvent;
                TestConnectionCompletedEventHandler TestConnectionCompletedEvent2;
                do {
                    TestConnectionCompletedEvent2 = TestConnectionCompletedEventLocal;
                    // The Combine result depends only on the two references passed in, not on the
                    // field itself. It can therefore be computed without any lock; only the
                    // publish step has to be atomic.
                    TestConnectionCompletedEventHandler TestConnectionCompletedEvent3 = ((TestConnectionCompletedEventHandler)(System.Delegate.Combine(TestConnectionCompletedEvent2, value)));
                    TestConnectionCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.TestConnectionCompletedEvent, TestConnectionCompletedEvent3, TestConnectionCompletedEvent2);
                }
                    while (((object)TestConnectionCompletedEventLocal != (object)TestConnectionCompletedEvent2));
            }
            remove {
                TestConnectionCompletedEventHandler TestConnectionCompletedEventLocal = this.TestConnectionCompletedEvent;
                TestConnectionCompletedEventHandler TestConnectionCompletedEvent2;
                do {
                    TestConnectionCompletedEvent2 = TestConnectionCompletedEventLocal;
                    // If value equals the entire current list, for example [A,B] removed from
                    // [A,B], Remove returns null and the field empties in one step.
                    TestConnectionCompletedEventHandler TestConnectionCompletedEvent3 = ((TestConnectionCompletedEventHandler)(System.Delegate.Remove(TestConnectionCompletedEvent2, value)));
                    TestConnectionCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.TestConnectionCompletedEvent, TestConnectionCompletedEvent3, TestConnectionCompletedEvent2);
                }
                    while (((object)TestConnectionCompletedEventLocal != (object)TestConnectionCompletedEvent2));
            }
        }
        
        public event GetConnectionCompletedEventHandler GetConnectionCompleted {
            add {
                GetConnectionCompletedEventHandler GetConnectionCompletedEventLocal = this.GetConnectionCompletedEvent;
                GetConnectionCompletedEventHandler GetConnectionCompletedEvent2;
                do {
                    GetConnectionCompletedEvent2 = GetConnectionCompletedEventLocal;
                    GetConnectionCompletedEventHandler GetConnectionCompletedEvent3 = ((GetConnectionCompletedEventHandler)(System.Delegate.Combine(GetConnectionCompletedEvent2, value)));
                    GetConnectionCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetConnectionCompletedEvent, GetConnectionCompletedEvent3, GetConnectionCompletedEvent2);
                }
                    while (((object)GetConnectionCompletedEventLocal != (object)GetConnectionCompletedEvent2));
            }
            remove {
                GetConnectionCompletedEventHandler GetConnectionCompletedEventLocal = this.GetConnectionCompletedEvent;
                GetConnectionCompletedEventHandler GetConnectionCompletedEvent2;
                do {
                    GetConnectionCompletedEvent2 = GetConnectionCompletedEventLocal;
                    // A reader that checks the field for null and then uses it should copy it into
                    // a local first. Between the check and the use, an unsubscribe here can set
                    // the field back to null.
                    GetConnectionCompletedEventHandler GetConnectionCompletedEvent3 = ((GetConnectionCompletedEventHandler)(System.Delegate.Remove(GetConnectionCompletedEvent2, value)));
                    GetConnectionCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetConnectionCompletedEvent, GetConnectionCompletedEvent3, GetConnectionCompletedEvent2);
                }
                    while (((object)GetConnectionCompletedEventLocal != (object)GetConnectionCompletedEvent2));
            }
        }
        
        /// <summary>
        /// Repeats exactly the add and remove sequence of SavCardRerutnAddAmtCompleted. None of the
        /// 28 events shares code with another, so a change to this pattern has to be made in each
        /// one.
        /// </summary>
        public event GetServerTimeCompletedEventHandler GetServerTimeCompleted {
            add {
                GetServerTimeCompletedEventHandler GetServerTimeCompletedEventLocal = this.GetServerTimeCompletedEvent;
                GetServerTimeCompletedEventHandler GetServerTimeCompletedEvent2;
                do {
                    GetServerTimeCompletedEvent2 = GetServerTimeCompletedEventLocal;
                    GetServerTimeCompletedEventHandler GetServerTimeCompletedEvent3 = ((GetServerTimeCompletedEventHandler)(System.Delegate.Combine(GetServerTimeCompletedEvent2, value)));
                    GetServerTimeCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetServerTimeCompletedEvent, GetServerTimeCompletedEvent3, GetServerTimeCompletedEvent2);
                }
                    while (((object)GetServerTimeCompletedEventLocal != (object)GetServerTimeCompletedEvent2));
            }
            remove {
                GetServerTimeCompletedEventHandler GetServerTimeCompletedEventLocal = this.GetServerTimeCompletedEvent;
                GetServerTimeCompletedEventHandler GetServerTimeCompletedEvent2;
                do {
                    GetServerTimeCompletedEvent2 = GetServerTimeCompletedEventLocal;
                    GetServerTimeCompletedEventHandler GetServerTimeCompletedEvent3 = ((GetServerTimeCompletedEventHandler)(System.Delegate.Remove(GetServerTimeCompletedEvent2, value)));
                    // The successful exchange is the only point at which the removal becomes
                    // visible. Until then, other threads still see the handler as subscribed.
                    GetServerTimeCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetServerTimeCompletedEvent, GetServerTimeCompletedEvent3, GetServerTimeCompletedEvent2);
                }
                    while (((object)GetServerTimeCompletedEventLocal != (object)GetServerTimeCompletedEvent2));
            }
        }
        
        public event GetDicSerTimeCompletedEventHandler GetDicSerTimeCompleted {
            add {
                GetDicSerTimeCompletedEventHandler GetDicSerTimeCompletedEventLocal = this.GetDicSerTimeCompletedEvent;
                GetDicSerTimeCompletedEventHandler GetDicSerTimeCompletedEvent2;
                do {
                    GetDicSerTimeCompletedEvent2 = GetDicSerTimeCompletedEventLocal;
                    GetDicSerTimeCompletedEventHandler GetDicSerTimeCompletedEvent3 = ((GetDicSerTimeCompletedEventHandler)(System.Delegate.Combine(GetDicSerTimeCompletedEvent2, value)));
                    // Passing the field by ref lets CompareExchange work on the field's storage
                    // inside this object. With a local in its place, the exchange would change
                    // only that local, and other threads would never see the update.
                    GetDicSerTimeCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetDicSerTimeCompletedEvent, GetDicSerTimeCompletedEvent3, GetDicSerTimeCompletedEvent2);
                }
                    while (((object)GetDicSerTimeCompletedEventLocal != (object)GetDicSerTimeCompletedEvent2));
            }
            remove {
                GetDicSerTimeCompletedEventHandler GetDicSerTimeCompletedEventLocal = this.GetDicSerTimeCompletedEvent;
                GetDicSerTimeCompletedEventHandler GetDicSerTimeCompletedEvent2;
                do {
                    GetDicSerTimeCompletedEvent2 = GetDicSerTimeCompletedEventLocal;
                    // The result is cast back because Delegate.Remove returns the base Delegate
                    // type. A null result casts to null without error.
                    GetDicSerTimeCompletedEventHandler GetDicSerTimeCompletedEvent3 = ((GetDicSerTimeCompletedEventHandler)(System.Delegate.Remove(GetDicSerTimeCompletedEvent2, value)));
                    GetDicSerTimeCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetDicSerTimeCompletedEvent, GetDicSerTimeCompletedEvent3, GetDicSerTimeCompletedEvent2);
                }
                    while (((object)GetDicSerTimeCompletedEventLocal != (object)GetDicSerTimeCompletedEvent2));
            }
        }
        
        public event UpdateBranchPriceCompletedEventHandler UpdateBranchPriceCompleted {
            add {
                UpdateBranchPriceCompletedEventHandler UpdateBranchPriceCompletedEventLocal = this.UpdateBranchPriceCompletedEvent;
                UpdateBranchPriceCompletedEventHandler UpdateBranchPriceCompletedEvent2;
                do {
                    UpdateBranchPriceCompletedEvent2 = UpdateBranchPriceCompletedEventLocal;
                    // Adding null while the field is null leaves the field null, since
                    // Combine(null, null) returns null.
                    UpdateBranchPriceCompletedEventHandler UpdateBranchPriceCompletedEvent3 = ((UpdateBranchPriceCompletedEventHandler)(System.Delegate.Combine(UpdateBranchPriceCompletedEvent2, value)));
                    UpdateBranchPriceCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.UpdateBranchPriceCompletedEvent, UpdateBranchPriceCompletedEvent3, UpdateBranchPriceCompletedEvent2);
                }
                    while (((object)UpdateBranchPriceCompletedEventLocal != (object)UpdateBranchPriceCompletedEvent2));
            }
            remove {
                UpdateBranchPriceCompletedEventHandler UpdateBranchPriceCompletedEventLocal = this.UpdateBranchPriceCompletedEvent;
                UpdateBranchPriceCompletedEventHandler UpdateBranchPriceCompletedEvent2;
                do {
                    UpdateBranchPriceCompletedEvent2 = UpdateBranchPriceCompletedEventLocal;
                    // A repeated run loses only its last copy. With [A,B,A,B] in the field,
                    // removing the multicast [A,B] takes the last run and leaves [A,B].
                    UpdateBranchPriceCompletedEventHandler UpdateBranchPriceCompletedEvent3 = ((UpdateBranchPriceCompletedEventHandler)(System.Delegate.Remove(UpdateBranchPriceCompletedEvent2, value)));
                    UpdateBranchPriceCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.UpdateBranchPriceCompletedEvent, UpdateBranchPriceCompletedEvent3, UpdateBranchPriceCompletedEvent2);
                }
                    while (((object)UpdateBranchPriceCompletedEventLocal != (object)UpdateBranchPriceCompletedEvent2));
            }
        }
        
        public event GetFlowNoByMaxCompletedEventHandler GetFlowNoByMaxCompleted {
            add {
                GetFlowNoByMaxCompletedEventHandler GetFlowNoByMaxCompletedEventLocal = this.GetFlowNoByMaxCompletedEvent;
                GetFlowNoByMaxCompletedEventHandler GetFlowNoByMaxCompletedEvent2;
                do {
                    GetFlowNoByMaxCompletedEvent2 = GetFlowNoByMaxCompletedEventLocal;
                    // Only the candidate variable is declared inside the loop. The expected and
                    // latest values are declared outside because the while condition needs both
                    // after each pass.
                    GetFlowNoByMaxCompletedEventHandler GetFlowNoByMaxCompletedEvent3 = ((GetFlowNoByMaxCompletedEventHandler)(System.Delegate.Combine(GetFlowNoByMaxCompletedEvent2, value)));
                    GetFlowNoByMaxCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetFlowNoByMaxCompletedEvent, GetFlowNoByMaxCompletedEvent3, GetFlowNoByMaxCompletedEvent2);
                }
                    while (((object)GetFlowNoByMaxCompletedEventLocal != (object)GetFlowNoByMaxCompletedEvent2));
            }
            remove {
                GetFlowNoByMaxCompletedEventHandler GetFlowNoByMaxCompletedEventLocal = this.GetFlowNoByMaxCompletedEvent;
                GetFlowNoByMaxCompletedEventHandler GetFlowNoByMaxCompletedEvent2;
                do {
                    GetFlowNoByMaxCompletedEvent2 = GetFlowNoByMaxCompletedEventLocal;
                    // If the exchange fails here, the next Remove works on whatever the field held
                    // at that instant, which may already include handlers added in the meantime.
                    // Those handlers are kept, and only value's entries are taken out.
                    GetFlowNoByMaxCompletedEventHandler GetFlowNoByMaxCompletedEvent3 = ((GetFlowNoByMaxCompletedEventHandler)(System.Delegate.Remove(GetFlowNoByMaxCompletedEvent2, value)));
                    GetFlowNoByMaxCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.GetFlowNoByMaxCompletedEvent, GetFlowNoByMaxCompletedEvent3, GetFlowNoByMaxCompletedEvent2);
                }
                    while (((object)GetFlowNoByMaxCompletedEventLocal != (object)GetFlowNoByMaxCompletedEvent2));
            }
        }
        
        public event UploadPosSettingCompletedEventHandler UploadPosSettingCompleted {
            add {
                UploadPosSettingCompletedEventHandler UploadPosSettingCompletedEventLocal = this.UploadPosSettingCompletedEvent;
                UploadPosSettingCompletedEventHandler UploadPosSettingCompletedEvent2;
                do {
                    UploadPosSettingCompletedEvent2 = UploadPosSettingCompletedEventLocal;
                    // The add accessor returns nothing and reports no failure. Apart from possible
                    // retries, its only observable effect is the new field value.
                    UploadPosSettingCompletedEventHandler UploadPosSettingCompletedEvent3 = ((UploadPosSettingCompletedEventHandler)(System.Delegate.Combine(UploadPosSettingCompletedEvent2, value)));
                    UploadPosSettingCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.UploadPosSettingCompletedEvent, UploadPosSettingCompletedEvent3, UploadPosSettingCompletedEvent2);
                }
                    while (((object)UploadPosSettingCompletedEventLocal != (object)UploadPosSettingCompletedEvent2));
            }
            remove {
                UploadPosSettingCompletedEventHandler UploadPosSettingCompletedEventLocal = this.UploadPosSettingCompletedEvent;
                UploadPosSettingCompletedEventHandler UploadPosSettingCompletedEvent2;
                do {
                    UploadPosSettingCompletedEvent2 = UploadPosSettingCompletedEventLocal;
                    // Removing an absent handler raises nothing and reports nothing, so a -= that
                    // matched no entry cannot be told apart from one that did, except by comparing
                    // the field before and after.
                    UploadPosSettingCompletedEventHandler UploadPosSettingCompletedEvent3 = ((UploadPosSettingCompletedEventHandler)(System.Delegate.Remove(UploadPosSettingCompletedEvent2, value)));
                    UploadPosSettingCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.UploadPosSettingCompletedEvent, UploadPosSettingCompletedEvent3, UploadPosSettingCompletedEvent2);
                }
                    while (((object)UploadPosSettingCompletedEventLocal != (object)UploadPosSettingCompletedEvent2));
            }
        }
        
        public event UploadPosSettingsCompletedEventHandler UploadPosSettingsCompleted {
            add {
                UploadPosSettingsCompletedEventHandler UploadPosSettingsCompletedEventLocal = this.UploadPosSettingsCompletedEvent;
                UploadPosSettingsCompletedEventHandler UploadPosSettingsCompletedEvent2;
                do {
                    UploadPosSettingsCompletedEvent2 = UploadPosSettingsCompletedEventLocal;
                    // Full cycle for one handler H: the field starts as null, adding H gives H,
                    // adding K gives [H,K], removing H leaves K itself, and removing K returns the
                    // field to null.
                    UploadPosSettingsCompletedEventHandler UploadPosSettingsCompletedEvent3 = ((UploadPosSettingsCompletedEventHandler)(System.Delegate.Combine(UploadPosSettingsCompletedEvent2, value)));
                    UploadPosSettingsCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.UploadPosSettingsCompletedEvent, UploadPosSettingsCompletedEvent3, UploadPosSettingsCompletedEvent2);
                }
                    while (((object)UploadPosSettingsCompletedEventLocal != (object)UploadPosSettingsCompletedEvent2));
            }
            remove {
                UploadPosSettingsCompletedEventHandler UploadPosSettingsCompletedEventLocal = this.UploadPosSettingsCompletedEvent;
                UploadPosSettingsCompletedEventHandler UploadPosSettingsCompletedEvent2;
                do {
                    UploadPosSettingsCompletedEvent2 = UploadPosSettingsCompletedEventLocal;
                    // Within these accessors the field is written only by the exchange, never by a
                    // plain assignment. That is what keeps concurrent updates from overwriting one
                    // another.
                    UploadPosSettingsCompletedEventHandler UploadPosSettingsCompletedEvent3 = ((UploadPosSettingsCompletedEventHandler)(System.Delegate.Remove(UploadPosSettingsCompletedEvent2, value)));
                    UploadPosSettingsCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.UploadPosSettingsCompletedEvent, UploadPosSettingsCompletedEvent3, UploadPosSettingsCompletedEvent2);
                }
                    while (((object)UploadPosSettingsCompletedEventLocal != (object)UploadPosSettingsCompletedEvent2));
            }
        }
    }
}
