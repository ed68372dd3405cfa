/*
 * Declares the completion events of the PosService SOAP client for its calls, going by the handler
 * type names. These cover birthday-discount checks, CH orders, JiCi counted consumption, DY and AP
 * sheets, and tender information. Each of the 26 events has explicit add and remove accessors that
 * pass the subscriber to its own separately named member with += and -=. Subscribing and
 * unsubscribing therefore go through those members instead of a compiler-generated field. Warning
 * CS1591 is turned off around the class so its public members compile without XML documentation
 * comments.
 */
#pragma warning disable 1591

namespace POSUpdate.WebServicePosInfo {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event UploadVipBirthdayPlanFlowCompletedEventHandler UploadVipBirthdayPlanFlowCompleted {
            // The add accessor hands the subscriber to kk with +=, and the remove accessor below
            // takes it back with -=. Every event in this class follows this shape with a distinct
            // member, so an added event needs both accessors and a member not shared with any
            // other event.
            add { kk += value; }
            remove { kk -= value; }
        }
        
        /// <remarks/>
        public event IsTheMembersEnjoyedABirthdayDiscountCompletedEventHandler IsTheMembersEnjoyedABirthdayDiscountCompleted {
            // Removing a handler runs -= on kl directly. Nothing here checks first whether the
            // handler was ever added, so the accessor itself never rejects a duplicate or unknown
            // handler.
            add { kl += value; }
            remove { kl -= value; }
        }
        
        /// <remarks/>
        public event GetToRetCHOrderByWhereCompletedEventHandler GetToRetCHOrderByWhereCompleted {
            add { km += value; }
            remove { km -= value; }
        }
        
        /// <remarks/>
        public event DealCHOrderCompletedEventHandler DealCHOrderCompleted {
            // DealCHOrderCompleted is kept apart from DealCHOrderDeatilCompleted below: handlers
            // go to kn here and to ko there, so subscribing to one never passes a handler to the
            // other's member.
            add { kn += value; }
            remove { kn -= value; }
        }
        
        /// <remarks/>
        public event DealCHOrderDeatilCompletedEventHandler DealCHOrderDeatilCompleted {
            add { ko += value; }
            remove { ko -= value; }
        }
        
        /// <remarks/>
        public event UpdateCHOrderNewStateCompletedEventHandler UpdateCHOrderNewStateCompleted {
            add { kp += value; }
            remove { kp -= value; }
        }
        
        /// <remarks/>
        public event GetCHOrderNewDetailCompletedEventHandler GetCHOrderNewDetailCompleted {
            add { kq += value; }
            remove { kq -= value; }
        }
        
        /// <remarks/>
        public event CheckNewChOrderNewCompletedEventHandler CheckNewChOrderNewCompleted {
            // CheckNewChOrderNewCompleted keeps its subscribers in kr, separate from the other CH
            // order events that use km through kq.
            add { kr += value; }
            remove { kr -= value; }
        }
        
        /// <remarks/>
        public event JiCiConsumeCompletedEventHandler JiCiConsumeCompleted {
            // The three JiCi events use ks, kt and ku in turn, one member per operation.
            add { ks += value; }
            remove { ks -= value; }
        }
        
        /// <remarks/>
        public event JiCiRetOrderCompletedEventHandler JiCiRetOrderCompleted {
            add { kt += value; }
            remove { kt -= value; }
        }
        
        /// <remarks/>
        public event UpJiCiApprovedSheetCompletedEventHandler UpJiCiApprovedSheetCompleted {
            add { ku += value; }
            remove { ku -= value; }
        }
        
        /// <remarks/>
        public event GetSheetListCompletedEventHandler GetSheetListCompleted {
            add { kv += value; }
            remove { kv -= value; }
        }
        
        /// <remarks/>
        public event GetDYSheetListOfCJCompletedEventHandler GetDYSheetListOfCJCompleted {
            // GetDYSheetListOfCJCompleted and GetDYSheetCompleted use different members, kw and
            // ky, so a list handler and a single-sheet handler are held separately.
            add { kw += value; }
            remove { kw -= value; }
        }
        
        /// <remarks/>
        public event GetAPSheetCompletedEventHandler GetAPSheetCompleted {
            add { kx += value; }
            remove { kx -= value; }
        }
        
        /// <remarks/>
        public event GetDYSheetCompletedEventHandler GetDYSheetCompleted {
            add { ky += value; }
            remove { ky -= value; }
        }
        
        /// <remarks/>
        public event UpDYSheetCompletedEventHandler UpDYSheetCompleted {
            add { kz += value; }
            remove { kz -= value; }
        }
        
        /// <remarks/>
        public event UpAPSheetCompletedEventHandler UpAPSheetCompleted {
            // UpAPSheetCompleted pairs with UpDYSheetCompleted above but stores its handlers in la
            // rather than kz.
            add { la += value; }
            remove { la -= value; }
        }
        
        /// <remarks/>
        public event ApproveSheetCompletedEventHandler ApproveSheetCompleted {
            add { lb += value; }
            remove { lb -= value; }
        }
        
        /// <remarks/>
        public event DelSheetCompletedEventHandler DelSheetCompleted {
            add { lc += value; }
            remove { lc -= value; }
        }
        
        /// <remarks/>
        public event AfterDeleteByDYCompletedEventHandler AfterDeleteByDYCompleted {
            add { ld += value; }
            remove { ld -= value; }
        }
        
        /// <remarks/>
        public event AddDYSheetCompletedEventHandler AddDYSheetCompleted {
            add { le += value; }
            remove { le -= value; }
        }
        
        /// <remarks/>
        public event AddAPSheetCompletedEventHandler AddAPSheetCompleted {
            add { lf += value; }
            remove { lf -= value; }
        }
        
        /// <remarks/>
        public event InFillTendInfoCompletedEventHandler InFillTendInfoCompleted {
            add { lg += value; }
            remove { lg -= value; }
        }
        
        /// <remarks/>
        public event UpFillTendInfoCompletedEventHandler UpFillTendInfoCompleted {
            add { lh += value; }
            remove { lh -= value; }
        }
        
        /// <remarks/>
        public event AppTendSheetCompletedEventHandler AppTendSheetCompleted {
            add { li += value; }
            remove { li -= value; }
        }
        
        /// <remarks/>
        public event GetTendVipInfoListCompletedEventHandler GetTendVipInfoListCompleted {
            // The last event forwards to lj. Members follow declaration order from kk to lj, which
            // lets an event be matched to its member by position.
            add { lj += value; }
            remove { lj -= value; }
        }
    }
}

#pragma warning restore 1591
