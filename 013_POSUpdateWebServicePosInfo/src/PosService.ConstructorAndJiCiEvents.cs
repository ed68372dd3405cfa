/*
 * Configures a SOAP client proxy for the POS web service and exposes completion events for its
 * asynchronous calls. The constructor reads the endpoint URL from application settings. When that
 * URL is on the local file system, it turns on default credentials and records that the caller did
 * not choose this. The Url and UseDefaultCredentials overrides share the
 * useDefaultCredentialsSetExplicitly flag. Setting credentials marks the flag true, and moving Url
 * from a local address to a non-local one clears the automatic credentials only while the flag is
 * false. Each event routes subscriptions into its own backing delegate field with += and -=.
 */
namespace POSUpdate.WebServicePosInfo {
    
    /// <remarks/>
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public PosService() {
            // This assignment goes through the overriding Url setter below, which runs before
            // either branch assigns useDefaultCredentialsSetExplicitly.
            this.Url = global::POSUpdate.Properties.Settings.Default.POSUpdate_WebServicePos_PosService;
            // Local file-system endpoints get default credentials automatically. The flag is left
            // false so that a later switch to a remote Url can undo this.
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                // For a remote endpoint the flag is set true, so later Url changes never alter
                // UseDefaultCredentials on their own.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                // Example: the proxy is built with a local URL (credentials on, flag false), then
                // Url is set to a remote address. All three tests hold, so default credentials are
                // switched off before the new Url is stored. If the caller had set
                // UseDefaultCredentials in between, the flag is true and their value is kept.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    // This writes base directly so the flag stays false, instead of going through
                    // the override below, which would mark the choice as explicit.
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                // Any assignment, even of the current value, marks the choice as explicit, which
                // stops the Url setter from changing it afterwards.
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetJiCiPlanListByBranchNoCompletedEventHandler GetJiCiPlanListByBranchNoCompleted {
            // Subscriptions go into a backing delegate field. += combines handlers, and -= removes
            // the last matching one, leaving the field null once no handlers remain.
            add { this.a += value; }
            remove { this.a -= value; }
        }
        
        /// <remarks/>
        public event GetJiShiInfosCompletedEventHandler GetJiShiInfosCompleted {
            add { this.b += value; }
            remove { this.b -= value; }
        }
        
        /// <remarks/>
        public event GetJiciSheetQuickJiCiConsumeNewCompletedEventHandler GetJiciSheetQuickJiCiConsumeNewCompleted {
            add { this.c += value; }
            remove { this.c -= value; }
        }
        
        /// <remarks/>
        public event IsVipStoredExistsCompletedEventHandler IsVipStoredExistsCompleted {
            add { this.d += value; }
            remove { this.d -= value; }
        }
        
        /// <remarks/>
        public event GetJiCiConsumeListCompletedEventHandler GetJiCiConsumeListCompleted {
            add { this.f += value; }
            remove { this.f -= value; }
        }
        
        /// <remarks/>
        public event GetJiCiPlanItemsCompletedEventHandler GetJiCiPlanItemsCompleted {
            add { this.g += value; }
            remove { this.g -= value; }
        }
        
        /// <remarks/>
        public event GetJiCiPlanVipItemsCompletedEventHandler GetJiCiPlanVipItemsCompleted {
            add { this.h += value; }
            remove { this.h -= value; }
        }
        
        /// <remarks/>
        public event AddJiCiSheet2CompletedEventHandler AddJiCiSheet2Completed {
            add { this.i += value; }
            remove { this.i -= value; }
        }
        
        /// <remarks/>
        public event UpJiCiSheet2CompletedEventHandler UpJiCiSheet2Completed {
            add { this.j += value; }
            remove { this.j -= value; }
        }
        
        /// <remarks/>
        public event GetJiCiPlanInfoByServerNoCompletedEventHandler GetJiCiPlanInfoByServerNoCompleted {
            add { this.k += value; }
            remove { this.k -= value; }
        }
        
        /// <remarks/>
        public event GetJiciStoreItemFromSheetCompletedEventHandler GetJiciStoreItemFromSheetCompleted {
            add { this.l += value; }
            remove { this.l -= value; }
        }
        
        /// <remarks/>
        public event JiCiConsume2CompletedEventHandler JiCiConsume2Completed {
            add { this.m += value; }
            remove { this.m -= value; }
        }
        
        /// <remarks/>
        public event WriteTechInfoFlowCompletedEventHandler WriteTechInfoFlowCompleted {
            add { this.n += value; }
            remove { this.n -= value; }
        }
        
        /// <remarks/>
        public event JiCiRetOrder2CompletedEventHandler JiCiRetOrder2Completed {
            add { this.o += value; }
            remove { this.o -= value; }
        }
        
        /// <remarks/>
        public event ApproveJiCiSheet2CompletedEventHandler ApproveJiCiSheet2Completed {
            add { this.p += value; }
            remove { this.p -= value; }
        }
        
        /// <remarks/>
        public event SaveJiCiSheetItemsCompletedEventHandler SaveJiCiSheetItemsCompleted {
            add { this.q += value; }
            remove { this.q -= value; }
        }
        
        /// <remarks/>
        public event SavePosLuggage2CompletedEventHandler SavePosLuggage2Completed {
            add { this.r += value; }
            remove { this.r -= value; }
        }
        
        /// <remarks/>
        public event UpdateSaveListFlowNoCompletedEventHandler UpdateSaveListFlowNoCompleted {
            add { this.s += value; }
            remove { this.s -= value; }
        }
        
        /// <remarks/>
        public event GetJiCiPlanList2CompletedEventHandler GetJiCiPlanList2Completed {
            add { this.t += value; }
            remove { this.t -= value; }
        }
        
        /// <remarks/>
        public event GetJiciSheetList2JiCiConsume2CompletedEventHandler GetJiciSheetList2JiCiConsume2Completed {
            add { this.u += value; }
            remove { this.u -= value; }
        }
        
        /// <remarks/>
        public event GetServiceInfoCompletedEventHandler GetServiceInfoCompleted {
            add { this.v += value; }
            remove { this.v -= value; }
        }
        
        /// <remarks/>
        public event GetJiCiPlanList3CompletedEventHandler GetJiCiPlanList3Completed {
            add { this.w += value; }
            remove { this.w -= value; }
        }
        
        /// <remarks/>
        public event GetJiCiPlanList4CompletedEventHandler GetJiCiPlanList4Completed {
            add { this.x += value; }
            remove { this.x -= value; }
        }
        
        /// <remarks/>
        public event GetTeachnicianAppointmentsCompletedEventHandler GetTeachnicianAppointmentsCompleted {
            // As with the other events, removing a handler that was never added leaves y
            // unchanged.
            add { this.y += value; }
            remove { this.y -= value; }
        }
    }
}
