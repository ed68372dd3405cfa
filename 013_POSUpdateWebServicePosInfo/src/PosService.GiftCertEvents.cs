/*
 * Provides the completion events of the asynchronous calls on the PosService SOAP client: VIP
 * accounts and gifts, card change, certificate lookups, member certificate counts and gift
 * certificate records. Every event has explicit accessors. The add accessor merges the incoming
 * handler into a private delegate field of the event's own type with Delegate.Combine, and the
 * remove accessor takes it out with Delegate.Remove, casting the result back each time. Each event
 * keeps its own field, so a handler attached to one event is never called for another. These
 * accessors only maintain the subscriber lists.
 */
namespace POSUpdate.WebServicePosInfo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Subscribing h1 and then h2 leaves il holding the invocation list [h1, h2], and invoking
        /// il runs them in that subscription order.
        /// </summary>
        public event GetVipMultiAccAmtInfoCompletedEventHandler GetVipMultiAccAmtInfoCompleted {
            add {
                // Delegate.Combine returns value itself when il is still null and returns null
                // when both are null, so subscribing null to an empty event leaves it empty.
                this.il = ((GetVipMultiAccAmtInfoCompletedEventHandler)(System.Delegate.Combine(this.il, value)));
            }
            remove {
                // Remove drops the last matching occurrence. Continuing the example, removing h1
                // leaves [h2], and removing h2 afterwards sets il back to null.
                this.il = ((GetVipMultiAccAmtInfoCompletedEventHandler)(System.Delegate.Remove(this.il, value)));
            }
        }
        
        public event GetVipMultiAccCompletedEventHandler GetVipMultiAccCompleted {
            add {
                // The cast back to the concrete handler type is needed because Delegate.Combine is
                // declared as returning System.Delegate.
                this.im = ((GetVipMultiAccCompletedEventHandler)(System.Delegate.Combine(this.im, value)));
            }
            remove {
                // Removing a handler that was never added returns the list unchanged, so a second
                // unsubscribe has no further effect.
                this.im = ((GetVipMultiAccCompletedEventHandler)(System.Delegate.Remove(this.im, value)));
            }
        }
        
        /// <summary>
        /// Adding the same handler twice stores it twice. It then runs twice per invocation and
        /// must be removed twice before it stops running.
        /// </summary>
        public event GetVipGiftInfoCompletedEventHandler GetVipGiftInfoCompleted {
            add {
                this.io = ((GetVipGiftInfoCompletedEventHandler)(System.Delegate.Combine(this.io, value)));
            }
            remove {
                this.io = ((GetVipGiftInfoCompletedEventHandler)(System.Delegate.Remove(this.io, value)));
            }
        }
        
        /// <summary>
        /// Remove matches by delegate equality, meaning the same target object and method. To
        /// unsubscribe, keep the delegate that was added and pass that same delegate to remove.
        /// </summary>
        public event ChangeCardCompletedEventHandler ChangeCardCompleted {
            add {
                this.ip = ((ChangeCardCompletedEventHandler)(System.Delegate.Combine(this.ip, value)));
            }
            remove {
                this.ip = ((ChangeCardCompletedEventHandler)(System.Delegate.Remove(this.ip, value)));
            }
        }
        
        /// <summary>
        /// Delegates are immutable, so each add builds a new delegate and replaces iq. Code that
        /// copied iq earlier keeps the list as it was at copy time.
        /// </summary>
        public event GetCertBaseInfoCompletedEventHandler GetCertBaseInfoCompleted {
            add {
                this.iq = ((GetCertBaseInfoCompletedEventHandler)(System.Delegate.Combine(this.iq, value)));
            }
            remove {
                this.iq = ((GetCertBaseInfoCompletedEventHandler)(System.Delegate.Remove(this.iq, value)));
            }
        }
        
        public event GetCertUseBranchCompletedEventHandler GetCertUseBranchCompleted {
            add {
                this.ir = ((GetCertUseBranchCompletedEventHandler)(System.Delegate.Combine(this.ir, value)));
            }
            remove {
                this.ir = ((GetCertUseBranchCompletedEventHandler)(System.Delegate.Remove(this.ir, value)));
            }
        }
        
        /// <summary>
        /// Removing a multicast value such as h1+h2 takes that sequence out only where it appears
        /// as a contiguous run, so [h1, h2, h3] becomes [h3] while [h1, h3, h2] stays unchanged.
        /// </summary>
        public event GetCertLimitGoodsCompletedEventHandler GetCertLimitGoodsCompleted {
            add {
                this.it = ((GetCertLimitGoodsCompletedEventHandler)(System.Delegate.Combine(this.it, value)));
            }
            remove {
                this.it = ((GetCertLimitGoodsCompletedEventHandler)(System.Delegate.Remove(this.it, value)));
            }
        }
        
        public event GetMemberUsedCertNumsCompletedEventHandler GetMemberUsedCertNumsCompleted {
            add {
                this.iu = ((GetMemberUsedCertNumsCompletedEventHandler)(System.Delegate.Combine(this.iu, value)));
            }
            remove {
                this.iu = ((GetMemberUsedCertNumsCompletedEventHandler)(System.Delegate.Remove(this.iu, value)));
            }
        }
        
        public event GetMemberGotCertNumsForAllCompletedEventHandler GetMemberGotCertNumsForAllCompleted {
            add {
                this.iv = ((GetMemberGotCertNumsForAllCompletedEventHandler)(System.Delegate.Combine(this.iv, value)));
            }
            remove {
                this.iv = ((GetMemberGotCertNumsForAllCompletedEventHandler)(System.Delegate.Remove(this.iv, value)));
            }
        }
        
        /// <summary>
        /// A multicast value passed to add has its whole invocation list appended in order, so
        /// adding (h1+h2) to [h3] gives [h3, h1, h2].
        /// </summary>
        public event GetMemberUsedNumFromGiftCompletedEventHandler GetMemberUsedNumFromGiftCompleted {
            add {
                this.iw = ((GetMemberUsedNumFromGiftCompletedEventHandler)(System.Delegate.Combine(this.iw, value)));
            }
            remove {
                this.iw = ((GetMemberUsedNumFromGiftCompletedEventHandler)(System.Delegate.Remove(this.iw, value)));
            }
        }
        
        public event GetPosCertficateDataTableCompletedEventHandler GetPosCertficateDataTableCompleted {
            add {
                this.ix = ((GetPosCertficateDataTableCompletedEventHandler)(System.Delegate.Combine(this.ix, value)));
            }
            remove {
                this.ix = ((GetPosCertficateDataTableCompletedEventHandler)(System.Delegate.Remove(this.ix, value)));
            }
        }
        
        /// <summary>
        /// If one handler in the list throws when the delegate is invoked, the handlers after it do
        /// not run, so subscription order decides which handlers are skipped.
        /// </summary>
        public event IsExistGiftCertNoCompletedEventHandler IsExistGiftCertNoCompleted {
            add {
                this.iy = ((IsExistGiftCertNoCompletedEventHandler)(System.Delegate.Combine(this.iy, value)));
            }
            remove {
                this.iy = ((IsExistGiftCertNoCompletedEventHandler)(System.Delegate.Remove(this.iy, value)));
            }
        }
        
        public event SaveGiftCertNoCompletedEventHandler SaveGiftCertNoCompleted {
            add {
                this.iz = ((SaveGiftCertNoCompletedEventHandler)(System.Delegate.Combine(this.iz, value)));
            }
            remove {
                this.iz = ((SaveGiftCertNoCompletedEventHandler)(System.Delegate.Remove(this.iz, value)));
            }
        }
        
        public event DeleteGiftCertNoCompletedEventHandler DeleteGiftCertNoCompleted {
            add {
                this.ja = ((DeleteGiftCertNoCompletedEventHandler)(System.Delegate.Combine(this.ja, value)));
            }
            remove {
                this.ja = ((DeleteGiftCertNoCompletedEventHandler)(System.Delegate.Remove(this.ja, value)));
            }
        }
        
        /// <summary>
        /// GetGiftCertInfoCompleted and GetGiftCertInfoListCompleted keep separate fields, jb and
        /// jc, so one handler is only notified for both if it is subscribed to both.
        /// </summary>
        public event GetGiftCertInfoCompletedEventHandler GetGiftCertInfoCompleted {
            add {
                this.jb = ((GetGiftCertInfoCompletedEventHandler)(System.Delegate.Combine(this.jb, value)));
            }
            remove {
                this.jb = ((GetGiftCertInfoCompletedEventHandler)(System.Delegate.Remove(this.jb, value)));
            }
        }
        
        public event GetGiftCertInfoListCompletedEventHandler GetGiftCertInfoListCompleted {
            add {
                this.jc = ((GetGiftCertInfoListCompletedEventHandler)(System.Delegate.Combine(this.jc, value)));
            }
            remove {
                this.jc = ((GetGiftCertInfoListCompletedEventHandler)(System.Delegate.Remove(this.jc, value)));
            }
        }
        
        public event GetVipGiftCertInfoNewCompletedEventHandler GetVipGiftCertInfoNewCompleted {
            add {
                this.jd = ((GetVipGiftCertInfoNewCompletedEventHandler)(System.Delegate.Combine(this.jd, value)));
            }
            remove {
                this.jd = ((GetVipGiftCertInfoNewCompletedEventHandler)(System.Delegate.Remove(this.jd, value)));
            }
        }
        
        public event GetVipGiftCertInfoCompletedEventHandler GetVipGiftCertInfoCompleted {
            add {
                this.je = ((GetVipGiftCertInfoCompletedEventHandler)(System.Delegate.Combine(this.je, value)));
            }
            remove {
                this.je = ((GetVipGiftCertInfoCompletedEventHandler)(System.Delegate.Remove(this.je, value)));
            }
        }
        
        /// <summary>
        /// The remove accessor assigns whatever Delegate.Remove returns, including null once the
        /// last handler is gone, so jf being null means nobody is subscribed.
        /// </summary>
        public event UpdateGiftCertSendFlowCompletedEventHandler UpdateGiftCertSendFlowCompleted {
            add {
                this.jf = ((UpdateGiftCertSendFlowCompletedEventHandler)(System.Delegate.Combine(this.jf, value)));
            }
            remove {
                this.jf = ((UpdateGiftCertSendFlowCompletedEventHandler)(System.Delegate.Remove(this.jf, value)));
            }
        }
        
        public event GetGiftCertInfoBySaleFlowNoCompletedEventHandler GetGiftCertInfoBySaleFlowNoCompleted {
            add {
                this.jg = ((GetGiftCertInfoBySaleFlowNoCompletedEventHandler)(System.Delegate.Combine(this.jg, value)));
            }
            remove {
                this.jg = ((GetGiftCertInfoBySaleFlowNoCompletedEventHandler)(System.Delegate.Remove(this.jg, value)));
            }
        }
        
        public event UpdateGiftCertStatusCompletedEventHandler UpdateGiftCertStatusCompleted {
            add {
                this.jh = ((UpdateGiftCertStatusCompletedEventHandler)(System.Delegate.Combine(this.jh, value)));
            }
            remove {
                this.jh = ((UpdateGiftCertStatusCompletedEventHandler)(System.Delegate.Remove(this.jh, value)));
            }
        }
        
        public event IsLimitSendBranchCompletedEventHandler IsLimitSendBranchCompleted {
            add {
                this.ji = ((IsLimitSendBranchCompletedEventHandler)(System.Delegate.Combine(this.ji, value)));
            }
            remove {
                this.ji = ((IsLimitSendBranchCompletedEventHandler)(System.Delegate.Remove(this.ji, value)));
            }
        }
        
        public event GetSendedGiftNumCompletedEventHandler GetSendedGiftNumCompleted {
            add {
                this.jj = ((GetSendedGiftNumCompletedEventHandler)(System.Delegate.Combine(this.jj, value)));
            }
            remove {
                this.jj = ((GetSendedGiftNumCompletedEventHandler)(System.Delegate.Remove(this.jj, value)));
            }
        }
        
        public event GetMemberUsedCertNumsOtherCompletedEventHandler GetMemberUsedCertNumsOtherCompleted {
            add {
                this.jk = ((GetMemberUsedCertNumsOtherCompletedEventHandler)(System.Delegate.Combine(this.jk, value)));
            }
            remove {
                this.jk = ((GetMemberUsedCertNumsOtherCompletedEventHandler)(System.Delegate.Remove(this.jk, value)));
            }
        }
        
        /// <summary>
        /// Subscriptions last as long as this client instance. A handler that is never removed
        /// stays referenced through jl and keeps its target object reachable while the client is
        /// reachable.
        /// </summary>
        public event GetMemberGotCertNumsCompletedEventHandler GetMemberGotCertNumsCompleted {
            add {
                this.jl = ((GetMemberGotCertNumsCompletedEventHandler)(System.Delegate.Combine(this.jl, value)));
            }
            remove {
                this.jl = ((GetMemberGotCertNumsCompletedEventHandler)(System.Delegate.Remove(this.jl, value)));
            }
        }
    }
}
