/*
 * Gives PosService a set of public events, each with hand-written add and remove accessors that
 * keep its subscribers as a multicast delegate in an instance field of its own. Writing += on an
 * event runs its add accessor, which merges the handler into that field through Delegate.Combine.
 * Writing -= runs remove, which takes the handler back out through Delegate.Remove. Every event
 * reads and writes only its own field, so the events share no state and need no order of calls
 * among them.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System;
using System.Xml.Serialization;

// 此源代码由 wsdl 自动生成, Version=4.6.1055.0。

namespace POSUpdate.WebServicePosInfo {
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// With explicit accessors the language makes no hidden field for the event. Handlers live
        /// only in z, and code outside the class can subscribe or unsubscribe but cannot invoke or
        /// clear the list.
        /// </summary>
        public event DelJiCiPackageSheetCompletedEventHandler DelJiCiPackageSheetCompleted {
            add {
                // Delegate.Combine builds a new delegate, so the field is reassigned rather than
                // changed in place. The cast is needed because Combine returns the base Delegate
                // type. When z is null and handler h is added, z becomes h itself; adding h again
                // gives the list [h, h], and h then runs twice.
                this.z = ((DelJiCiPackageSheetCompletedEventHandler)(System.Delegate.Combine(this.z, value)));
            }
            remove {
                // Delegate.Remove drops the last matching entry, so removing h from [h, g, h]
                // leaves [h, g]. Removing a handler that was never added leaves z unchanged.
                // Removing the only handler sets z back to null, so any code invoking z has to
                // allow for null.
                this.z = ((DelJiCiPackageSheetCompletedEventHandler)(System.Delegate.Remove(this.z, value)));
            }
        }
        
        /// <summary>
        /// This event follows the same pattern, backed by aa alone, so subscribing here never
        /// touches the handlers of the event above.
        /// </summary>
        public event ApproveJiCiPackageSheetCompletedEventHandler ApproveJiCiPackageSheetCompleted {
            add {
                // Combine puts value after the existing entries, so handlers run in the order they
                // were added.
                this.aa = ((ApproveJiCiPackageSheetCompletedEventHandler)(System.Delegate.Combine(this.aa, value)));
            }
            remove {
                this.aa = ((ApproveJiCiPackageSheetCompletedEventHandler)(System.Delegate.Remove(this.aa, value)));
            }
        }
        
        /// <summary>
        /// These handlers are kept in ab and nowhere else.
        /// </summary>
        public event UpdateJiCiPackageSheetCompletedEventHandler UpdateJiCiPackageSheetCompleted {
            add {
                // Adding null leaves ab as it was, because Combine returns its first argument when
                // the second is null.
                this.ab = ((UpdateJiCiPackageSheetCompletedEventHandler)(System.Delegate.Combine(this.ab, value)));
            }
            remove {
                this.ab = ((UpdateJiCiPackageSheetCompletedEventHandler)(System.Delegate.Remove(this.ab, value)));
            }
        }
        
        /// <summary>
        /// Stored in ac; the add and remove accessors here behave exactly like those above.
        /// </summary>
        public event AddJiCiPackageSheetCompletedEventHandler AddJiCiPackageSheetCompleted {
            add {
                this.ac = ((AddJiCiPackageSheetCompletedEventHandler)(System.Delegate.Combine(this.ac, value)));
            }
            remove {
                this.ac = ((AddJiCiPackageSheetCompletedEventHandler)(System.Delegate.Remove(this.ac, value)));
            }
        }
        
        /// <summary>
        /// Stored in ad.
        /// </summary>
        public event GetJiCiPackageSheetListCompletedEventHandler GetJiCiPackageSheetListCompleted {
            add {
                this.ad = ((GetJiCiPackageSheetListCompletedEventHandler)(System.Delegate.Combine(this.ad, value)));
            }
            remove {
                this.ad = ((GetJiCiPackageSheetListCompletedEventHandler)(System.Delegate.Remove(this.ad, value)));
            }
        }
        
        /// <summary>
        /// Stored in ae.
        /// </summary>
        public event GetJiCiPackageTypeCompletedEventHandler GetJiCiPackageTypeCompleted {
            add {
                this.ae = ((GetJiCiPackageTypeCompletedEventHandler)(System.Delegate.Combine(this.ae, value)));
            }
            remove {
                this.ae = ((GetJiCiPackageTypeCompletedEventHandler)(System.Delegate.Remove(this.ae, value)));
            }
        }
        
        /// <summary>
        /// Stored in af.
        /// </summary>
        public event GetJiCiPackageListCompletedEventHandler GetJiCiPackageListCompleted {
            add {
                this.af = ((GetJiCiPackageListCompletedEventHandler)(System.Delegate.Combine(this.af, value)));
            }
            remove {
                this.af = ((GetJiCiPackageListCompletedEventHandler)(System.Delegate.Remove(this.af, value)));
            }
        }
        
        /// <summary>
        /// Stored in ag.
        /// </summary>
        public event GetJiCiPackageDetailByPackageNoCompletedEventHandler GetJiCiPackageDetailByPackageNoCompleted {
            add {
                this.ag = ((GetJiCiPackageDetailByPackageNoCompletedEventHandler)(System.Delegate.Combine(this.ag, value)));
            }
            remove {
                this.ag = ((GetJiCiPackageDetailByPackageNoCompletedEventHandler)(System.Delegate.Remove(this.ag, value)));
            }
        }
        
        /// <summary>
        /// Stored in ah.
        /// </summary>
        public event GetJiCiPackageRetOrderDetailBySheetNoCompletedEventHandler GetJiCiPackageRetOrderDetailBySheetNoCompleted {
            add {
                this.ah = ((GetJiCiPackageRetOrderDetailBySheetNoCompletedEventHandler)(System.Delegate.Combine(this.ah, value)));
            }
            remove {
                this.ah = ((GetJiCiPackageRetOrderDetailBySheetNoCompletedEventHandler)(System.Delegate.Remove(this.ah, value)));
            }
        }
        
        /// <summary>
        /// Stored in ai.
        /// </summary>
        public event JiCiPackageRetOrderCompletedEventHandler JiCiPackageRetOrderCompleted {
            add {
                this.ai = ((JiCiPackageRetOrderCompletedEventHandler)(System.Delegate.Combine(this.ai, value)));
            }
            remove {
                this.ai = ((JiCiPackageRetOrderCompletedEventHandler)(System.Delegate.Remove(this.ai, value)));
            }
        }
        
        /// <summary>
        /// Stored in aj.
        /// </summary>
        public event GetJiciPackagePlanListCompletedEventHandler GetJiciPackagePlanListCompleted {
            add {
                // Subscribing the same handler twice here means it must also be removed twice
                // before aj stops calling it.
                this.aj = ((GetJiciPackagePlanListCompletedEventHandler)(System.Delegate.Combine(this.aj, value)));
            }
            remove {
                this.aj = ((GetJiciPackagePlanListCompletedEventHandler)(System.Delegate.Remove(this.aj, value)));
            }
        }

        /// <summary>
        /// Stored in ak.
        /// </summary>
        public event IsExistJsfIDCompletedEventHandler IsExistJsfIDCompleted {
            add {
                this.ak = ((IsExistJsfIDCompletedEventHandler)(System.Delegate.Combine(this.ak, value)));
            }
            remove {
                this.ak = ((IsExistJsfIDCompletedEventHandler)(System.Delegate.Remove(this.ak, value)));
            }
        }
        
        /// <summary>
        /// Stored in al.
        /// </summary>
        public event GetCardIdByJsfIDCompletedEventHandler GetCardIdByJsfIDCompleted {
            add {
                this.al = ((GetCardIdByJsfIDCompletedEventHandler)(System.Delegate.Combine(this.al, value)));
            }
            remove {
                this.al = ((GetCardIdByJsfIDCompletedEventHandler)(System.Delegate.Remove(this.al, value)));
            }
        }
        
        /// <summary>
        /// Stored in am.
        /// </summary>
        public event BindFaceIdCompletedEventHandler BindFaceIdCompleted {
            add {
                this.am = ((BindFaceIdCompletedEventHandler)(System.Delegate.Combine(this.am, value)));
            }
            remove {
                this.am = ((BindFaceIdCompletedEventHandler)(System.Delegate.Remove(this.am, value)));
            }
        }
        
        /// <summary>
        /// Stored in an.
        /// </summary>
        public event GetNewCardSendCouponInfoCompletedEventHandler GetNewCardSendCouponInfoCompleted {
            add {
                this.an = ((GetNewCardSendCouponInfoCompletedEventHandler)(System.Delegate.Combine(this.an, value)));
            }
            remove {
                this.an = ((GetNewCardSendCouponInfoCompletedEventHandler)(System.Delegate.Remove(this.an, value)));
            }
        }
        
        /// <summary>
        /// Stored in ao.
        /// </summary>
        public event GetOperatorApproveCompletedEventHandler GetOperatorApproveCompleted {
            add {
                this.ao = ((GetOperatorApproveCompletedEventHandler)(System.Delegate.Combine(this.ao, value)));
            }
            remove {
                this.ao = ((GetOperatorApproveCompletedEventHandler)(System.Delegate.Remove(this.ao, value)));
            }
        }
        
        /// <summary>
        /// Stored in ap.
        /// </summary>
        public event GetGrantInfoSoftV2CompletedEventHandler GetGrantInfoSoftV2Completed {
            add {
                this.ap = ((GetGrantInfoSoftV2CompletedEventHandler)(System.Delegate.Combine(this.ap, value)));
            }
            remove {
                this.ap = ((GetGrantInfoSoftV2CompletedEventHandler)(System.Delegate.Remove(this.ap, value)));
            }
        }
        
        /// <summary>
        /// Stored in aq.
        /// </summary>
        public event GetHistorySaleAmtAndSaleCountCompletedEventHandler GetHistorySaleAmtAndSaleCountCompleted {
            add {
                this.aq = ((GetHistorySaleAmtAndSaleCountCompletedEventHandler)(System.Delegate.Combine(this.aq, value)));
            }
            remove {
                this.aq = ((GetHistorySaleAmtAndSaleCountCompletedEventHandler)(System.Delegate.Remove(this.aq, value)));
            }
        }
        
        /// <summary>
        /// Stored in ar.
        /// </summary>
        public event IsGuideNameRepeatCompletedEventHandler IsGuideNameRepeatCompleted {
            add {
                this.ar = ((IsGuideNameRepeatCompletedEventHandler)(System.Delegate.Combine(this.ar, value)));
            }
            remove {
                this.ar = ((IsGuideNameRepeatCompletedEventHandler)(System.Delegate.Remove(this.ar, value)));
            }
        }
        
        /// <summary>
        /// Stored in at; no other event in this class writes to it.
        /// </summary>
        public event IsGuidePhoneRepeatCompletedEventHandler IsGuidePhoneRepeatCompleted {
            add {
                this.at = ((IsGuidePhoneRepeatCompletedEventHandler)(System.Delegate.Combine(this.at, value)));
            }
            remove {
                this.at = ((IsGuidePhoneRepeatCompletedEventHandler)(System.Delegate.Remove(this.at, value)));
            }
        }
        
        /// <summary>
        /// Stored in au.
        /// </summary>
        public event GetRecordNoCompletedEventHandler GetRecordNoCompleted {
            add {
                this.au = ((GetRecordNoCompletedEventHandler)(System.Delegate.Combine(this.au, value)));
            }
            remove {
                this.au = ((GetRecordNoCompletedEventHandler)(System.Delegate.Remove(this.au, value)));
            }
        }
        
        /// <summary>
        /// Stored in av.
        /// </summary>
        public event GetDISheetInfoCompletedEventHandler GetDISheetInfoCompleted {
            add {
                this.av = ((GetDISheetInfoCompletedEventHandler)(System.Delegate.Combine(this.av, value)));
            }
            remove {
                this.av = ((GetDISheetInfoCompletedEventHandler)(System.Delegate.Remove(this.av, value)));
            }
        }
        
        /// <summary>
        /// Stored in aw.
        /// </summary>
        public event GetDOSheetInfoCompletedEventHandler GetDOSheetInfoCompleted {
            add {
                this.aw = ((GetDOSheetInfoCompletedEventHandler)(System.Delegate.Combine(this.aw, value)));
            }
            remove {
                this.aw = ((GetDOSheetInfoCompletedEventHandler)(System.Delegate.Remove(this.aw, value)));
            }
        }
        
        /// <summary>
        /// Stored in ax.
        /// </summary>
        public event GetJOSheetInfoCompletedEventHandler GetJOSheetInfoCompleted {
            add {
                this.ax = ((GetJOSheetInfoCompletedEventHandler)(System.Delegate.Combine(this.ax, value)));
            }
            remove {
                this.ax = ((GetJOSheetInfoCompletedEventHandler)(System.Delegate.Remove(this.ax, value)));
            }
        }
        
        /// <summary>
        /// Stored in ay, the last of these fields. Like the others, it is null until the first
        /// handler is added.
        /// </summary>
        public event GetVipLastFlowCompletedEventHandler GetVipLastFlowCompleted {
            add {
                this.ay = ((GetVipLastFlowCompletedEventHandler)(System.Delegate.Combine(this.ay, value)));
            }
            remove {
                // A handler removed here while ay is already null leaves ay null, since Remove
                // returns its first argument when there is nothing to remove from.
                this.ay = ((GetVipLastFlowCompletedEventHandler)(System.Delegate.Remove(this.ay, value)));
            }
        }
    }
}
