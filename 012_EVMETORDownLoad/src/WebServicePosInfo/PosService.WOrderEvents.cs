#pragma warning disable 1591

namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event GeteShop5TendVipInfoListCompletedEventHandler GeteShop5TendVipInfoListCompleted {
            // Add and remove must name the same member, here nq; if they named different members,
            // a removed handler would stay attached.
            add { nq += value; }
            // Removal goes to the same member the add used, so each -= undoes the matching +=.
            remove { nq -= value; }
        }
        
        /// <remarks/>
        public event GetTendVipInfoListOfSearchCompletedEventHandler GetTendVipInfoListOfSearchCompleted {
            // The plain search and the eShop5 search have separate members (nr here, ns below), so
            // a handler on one is never reached through the other.
            add { nr += value; }
            remove { nr -= value; }
        }
        
        /// <remarks/>
        public event GeteShop5TendVipInfoListOfSearchCompletedEventHandler GeteShop5TendVipInfoListOfSearchCompleted {
            add { ns += value; }
            remove { ns -= value; }
        }
        
        /// <remarks/>
        public event GetCXItemCompletedEventHandler GetCXItemCompleted {
            add { nt += value; }
            remove { nt -= value; }
        }
        
        /// <remarks/>
        public event UpdateCXItemCompletedEventHandler UpdateCXItemCompleted {
            add { nu += value; }
            remove { nu -= value; }
        }
        
        /// <remarks/>
        public event GetPosWOrderCompletedEventHandler GetPosWOrderCompleted {
            // The same add and remove pattern repeats for every order, price and item event below,
            // each pointing at its own member.
            add { nv += value; }
            remove { nv -= value; }
        }
        
        /// <remarks/>
        public event GetSOrderByWhereCompletedEventHandler GetSOrderByWhereCompleted {
            add { nw += value; }
            remove { nw -= value; }
        }
        
        /// <remarks/>
        public event GetSOrderByWhereNewCompletedEventHandler GetSOrderByWhereNewCompleted {
            add { nx += value; }
            remove { nx -= value; }
        }
        
        /// <remarks/>
        public event DealSOrderCompletedEventHandler DealSOrderCompleted {
            add { ny += value; }
            remove { ny -= value; }
        }
        
        /// <remarks/>
        public event GetWOrderByWhereCompletedEventHandler GetWOrderByWhereCompleted {
            add { nz += value; }
            remove { nz -= value; }
        }
        
        /// <remarks/>
        public event DealWOrderCompletedEventHandler DealWOrderCompleted {
            // DealWOrder uses oa while DealSOrder above uses ny, so sales-order and W-order
            // handlers stay separate.
            add { oa += value; }
            remove { oa -= value; }
        }
        
        /// <remarks/>
        public event CheckNewWOrderCompletedEventHandler CheckNewWOrderCompleted {
            add { ob += value; }
            remove { ob -= value; }
        }
        
        /// <remarks/>
        public event CheckPriceCompletedEventHandler CheckPriceCompleted {
            add { oc += value; }
            remove { oc -= value; }
        }
        
        /// <remarks/>
        public event CheckPromotionProjectCompletedEventHandler CheckPromotionProjectCompleted {
            add { od += value; }
            remove { od -= value; }
        }
        
        /// <remarks/>
        public event CheckItemInfoCompletedEventHandler CheckItemInfoCompleted {
            add { oe += value; }
            remove { oe -= value; }
        }
        
        /// <remarks/>
        public event UpdateWorderStateCompletedEventHandler UpdateWorderStateCompleted {
            add { of += value; }
            remove { of -= value; }
        }
        
        /// <remarks/>
        public event checkWOrderNewStateCompletedEventHandler checkWOrderNewStateCompleted {
            // Event names that start with a lower-case letter are kept exactly as written, because
            // subscribers refer to them by that name and renaming one would stop their += from
            // compiling.
            add { og += value; }
            remove { og -= value; }
        }
        
        /// <remarks/>
        public event checkCHOrderNewStateCompletedEventHandler checkCHOrderNewStateCompleted {
            add { oh += value; }
            remove { oh -= value; }
        }
        
        /// <remarks/>
        public event checkOrderRetStatusCompletedEventHandler checkOrderRetStatusCompleted {
            add { oi += value; }
            remove { oi -= value; }
        }
        
        /// <remarks/>
        public event getFlowNoCompletedEventHandler getFlowNoCompleted {
            // getFlowNo (oj) and GetFlowBranchNo (ok) are separate events whose names differ only
            // in the middle, so check which one a handler is attached to.
            add { oj += value; }
            remove { oj -= value; }
        }
        
        /// <remarks/>
        public event GetFlowBranchNoCompletedEventHandler GetFlowBranchNoCompleted {
            add { ok += value; }
            remove { ok -= value; }
        }

        /// <summary>
        /// This event has no remarks tag, but it follows the same rule: both of its accessors point
        /// at ol.
        /// </summary>
        public event GetWOrderNewByWhereCompletedEventHandler GetWOrderNewByWhereCompleted {
            add { ol += value; }
            remove { ol -= value; }
        }

        /// <remarks/>
        public event SetWOrderPrintCompletedEventHandler SetWOrderPrintCompleted {
            add { om += value; }
            remove { om -= value; }
        }
        
        /// <remarks/>
        public event SetCHOrderPrintCompletedEventHandler SetCHOrderPrintCompleted {
            add { oo += value; }
            remove { oo -= value; }
        }
        
        /// <remarks/>
        public event GetWOrderPayListCompletedEventHandler GetWOrderPayListCompleted {
            // Handlers for the pay-list event go through op, separate from the print events above.
            add { op += value; }
            remove { op -= value; }
        }

        /// <remarks/>
        public event CheckNewWOrderNewCompletedEventHandler CheckNewWOrderNewCompleted {
            // CheckNewWOrderNew keeps its own member oq, apart from CheckNewWOrder's ob, so the
            // old and new checks notify their handlers separately.
            add { oq += value; }
            remove { oq -= value; }
        }
        
        /// <remarks/>
        public event ExistPayFlownoCompletedEventHandler ExistPayFlownoCompleted {
            // The last event follows the same pattern with os. The restore after the namespace
            // turns the documentation warning back on after this file.
            add { os += value; }
            remove { os -= value; }
        }
    }
}

#pragma warning restore 1591
