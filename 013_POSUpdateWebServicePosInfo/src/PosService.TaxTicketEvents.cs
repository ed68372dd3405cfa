/*
 * Keeps the subscriber lists for the completion events of this SOAP client proxy, whose base type
 * is the .NET XML web service client class. The events cover appointments, technicians, plans, VIP
 * card status, sale flows, tax tickets, face card lookups, promotions, sales averages, pay method
 * validity and branch price checks. Each event has explicit add and remove accessors that work on
 * its own two-letter field. Subscribing to one event therefore never changes the handler list of
 * another. The accessors only store and drop handlers.
 */
namespace POSUpdate.WebServicePosInfo {
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Adding uses delegate combination on dc, so subscribing the same handler twice stores it
        /// twice, and each removal takes out one stored copy; removing a handler that was never
        /// added leaves dc as it was.
        /// </summary>
        public event ActiveAppointmentCompletedEventHandler ActiveAppointmentCompleted {
            add { dc += value; }
            remove { dc -= value; }
        }
        
        public event GetTechnicianInfosCompletedEventHandler GetTechnicianInfosCompleted {
            add { dd += value; }
            remove { dd -= value; }
        }
        
        public event GetJcPlanListCompletedEventHandler GetJcPlanListCompleted {
            add { de += value; }
            remove { de -= value; }
        }
        
        /// <summary>
        /// This event and GetSingleVipCardOtherAllStatusCompleted below use different fields (df
        /// and dg), so a handler added here is not in dg's list.
        /// </summary>
        public event GetSingleVipCardAllStatusCompletedEventHandler GetSingleVipCardAllStatusCompleted {
            add { df += value; }
            remove { df -= value; }
        }
        
        public event GetSingleVipCardOtherAllStatusCompletedEventHandler GetSingleVipCardOtherAllStatusCompleted {
            add { dg += value; }
            remove { dg -= value; }
        }
        
        public event UpdateCardStatusCompletedEventHandler UpdateCardStatusCompleted {
            add { dh += value; }
            remove { dh -= value; }
        }
        
        /// <summary>
        /// The three sale flow events keep separate lists in di, dj and dk, so subscribing to one
        /// of them does not subscribe to the others.
        /// </summary>
        public event GetSaleFlowByVipsCompletedEventHandler GetSaleFlowByVipsCompleted {
            add { di += value; }
            remove { di -= value; }
        }
        
        public event GetSaleFlowByKZVipsCompletedEventHandler GetSaleFlowByKZVipsCompleted {
            add { dj += value; }
            remove { dj -= value; }
        }
        
        public event GetSaleFlowByFlowCompletedEventHandler GetSaleFlowByFlowCompleted {
            add { dk += value; }
            remove { dk -= value; }
        }
        
        /// <summary>
        /// The tax ticket events from here through TaxTicketFirstOrDefaultCompleted each keep their
        /// own field, with no shared list between create, destroy, print count and lookup events.
        /// </summary>
        public event GetTaxTicketSetCompletedEventHandler GetTaxTicketSetCompleted {
            add { dl += value; }
            remove { dl -= value; }
        }
        
        public event TaxTicketCreateCompletedEventHandler TaxTicketCreateCompleted {
            add { dm += value; }
            remove { dm -= value; }
        }
        
        public event TaxTicketDestroyCompletedEventHandler TaxTicketDestroyCompleted {
            add { dn += value; }
            remove { dn -= value; }
        }
        
        public event TaxTicketUpdatePrintTimesCompletedEventHandler TaxTicketUpdatePrintTimesCompleted {
            add { dp += value; }
            remove { dp -= value; }
        }
        
        public event TaxTicketCountByFlowNoCompletedEventHandler TaxTicketCountByFlowNoCompleted {
            add { dq += value; }
            remove { dq -= value; }
        }
        
        public event FindByFlowNoCompletedEventHandler FindByFlowNoCompleted {
            add { dr += value; }
            remove { dr -= value; }
        }
        
        /// <summary>
        /// The undestroyed and destroyed lookups are stored apart in du and dv, so a handler
        /// subscribed to only one of them is held only in that field.
        /// </summary>
        public event FindUnDestroyByKeyCompletedEventHandler FindUnDestroyByKeyCompleted {
            add { du += value; }
            remove { du -= value; }
        }
        
        public event FindDestroyByKeyCompletedEventHandler FindDestroyByKeyCompleted {
            add { dv += value; }
            remove { dv -= value; }
        }
        
        public event TaxTicketFirstOrDefaultCompletedEventHandler TaxTicketFirstOrDefaultCompleted {
            add { dw += value; }
            remove { dw -= value; }
        }
        
        public event FindSaleFlowCompletedEventHandler FindSaleFlowCompleted {
            add { dx += value; }
            remove { dx -= value; }
        }
        
        public event FindTicketDetailCompletedEventHandler FindTicketDetailCompleted {
            add { dy += value; }
            remove { dy -= value; }
        }
        
        /// <summary>
        /// The FaceCardId_ex and FaceCardId events are stored in dz and ea, so their subscriber
        /// lists are independent of each other.
        /// </summary>
        public event FaceCardId_exCompletedEventHandler FaceCardId_exCompleted {
            add { dz += value; }
            remove { dz -= value; }
        }
        
        public event FaceCardIdCompletedEventHandler FaceCardIdCompleted {
            add { ea += value; }
            remove { ea -= value; }
        }
        
        public event GetPromotionPlanQueryCompletedEventHandler GetPromotionPlanQueryCompleted {
            add { eb += value; }
            remove { eb -= value; }
        }
        
        public event AverageSalesCompletedEventHandler AverageSalesCompleted {
            add { ec += value; }
            remove { ec -= value; }
        }
        
        public event GetPayMethodValidityCompletedEventHandler GetPayMethodValidityCompleted {
            add { ed += value; }
            remove { ed -= value; }
        }
        
        /// <summary>
        /// The last event follows the same pattern as the others and stores its handlers only in
        /// ee.
        /// </summary>
        public event BranchPriceValidate_VerifyCompletedEventHandler BranchPriceValidate_VerifyCompleted {
            add { ee += value; }
            remove { ee -= value; }
        }
    }
}
