namespace EVMETOR.DownLoad.WebServicePosInfo {
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public PosService() {
            // The address comes from application settings, so the endpoint can be changed in the
            // config file without rebuilding.
            this.Url = global::EVMETOR.DownLoad.Properties.Settings.Default.EVMETOR_DownLoad_WebServicePosInfo_PosService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                // Default credentials are switched on here but flagged as implicit, so a later
                // change of Url to a remote address can switch them off again.
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                // For a non-local address the current credential setting counts as explicit, so
                // the Url setter never changes it afterwards.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <summary>
        /// Hides the base Url so that switching endpoints can also update the implicit
        /// default-credentials choice.
        /// </summary>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                // The test must read base.Url before it is overwritten: default credentials are
                // dropped only when moving from a local file-system address to a non-local one,
                // and only if nobody set them explicitly.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    // This goes through base so the explicit flag stays false; the public setter
                    // would mark it true.
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <summary>
        /// Hides the base property only to record that the caller chose the credential setting.
        /// </summary>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                // Any explicit assignment, true or false, pins the choice; after this, changing
                // Url never resets the credentials.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetCardIdByJsfIDCompletedEventHandler GetCardIdByJsfIDCompleted {
            // Each completion event keeps its own handler list; adding or removing a handler here
            // affects no other event.
            add { this.bz += value; }
            remove { this.bz -= value; }
        }
        
        /// <remarks/>
        public event BindFaceIdCompletedEventHandler BindFaceIdCompleted {
            add { this.ca += value; }
            remove { this.ca -= value; }
        }
        
        /// <remarks/>
        public event GetNewCardSendCouponInfoCompletedEventHandler GetNewCardSendCouponInfoCompleted {
            add { this.cb += value; }
            remove { this.cb -= value; }
        }
        
        /// <remarks/>
        public event GetOperatorApproveCompletedEventHandler GetOperatorApproveCompleted {
            add { this.cc += value; }
            remove { this.cc -= value; }
        }
        
        /// <remarks/>
        public event GetGrantInfoSoftV2CompletedEventHandler GetGrantInfoSoftV2Completed {
            add { this.cd += value; }
            remove { this.cd -= value; }
        }
        
        /// <remarks/>
        public event GetHistorySaleAmtAndSaleCountCompletedEventHandler GetHistorySaleAmtAndSaleCountCompleted {
            add { this.ce += value; }
            remove { this.ce -= value; }
        }
        
        /// <remarks/>
        public event GetSystemValueCompletedEventHandler GetSystemValueCompleted {
            add { this.cf += value; }
            remove { this.cf -= value; }
        }
        
        /// <remarks/>
        public event GetOrderCustCompletedEventHandler GetOrderCustCompleted {
            add { this.cg += value; }
            remove { this.cg -= value; }
        }
        
        /// <remarks/>
        public event CheckOrderCustExistByNoCompletedEventHandler CheckOrderCustExistByNoCompleted {
            add { this.ch += value; }
            remove { this.ch -= value; }
        }
        
        /// <remarks/>
        public event GetGuideListCompletedEventHandler GetGuideListCompleted {
            add { this.ci += value; }
            remove { this.ci -= value; }
        }
        
        /// <remarks/>
        public event GetGuideInfoByNoCompletedEventHandler GetGuideInfoByNoCompleted {
            add { this.cj += value; }
            remove { this.cj -= value; }
        }
        
        /// <remarks/>
        public event ExsitGuideCompletedEventHandler ExsitGuideCompleted {
            add { this.ck += value; }
            remove { this.ck -= value; }
        }
        
        /// <remarks/>
        public event ExsitAgencyCompletedEventHandler ExsitAgencyCompleted {
            add { this.cl += value; }
            remove { this.cl -= value; }
        }
        
        /// <remarks/>
        public event GetGuideClsListCompletedEventHandler GetGuideClsListCompleted {
            add { this.cm += value; }
            remove { this.cm -= value; }
        }
        
        /// <remarks/>
        public event GetAgencyClsListCompletedEventHandler GetAgencyClsListCompleted {
            add { this.cn += value; }
            remove { this.cn -= value; }
        }
        
        /// <remarks/>
        public event SaveRecordSheetCompletedEventHandler SaveRecordSheetCompleted {
            add { this.co += value; }
            remove { this.co -= value; }
        }
        
        /// <remarks/>
        public event UpdateRecordSheetCompletedEventHandler UpdateRecordSheetCompleted {
            add { this.cp += value; }
            remove { this.cp -= value; }
        }
        
        /// <remarks/>
        public event StopRecordSheetCompletedEventHandler StopRecordSheetCompleted {
            add { this.cq += value; }
            remove { this.cq -= value; }
        }
        
        /// <remarks/>
        public event InsertRecordGuideCompletedEventHandler InsertRecordGuideCompleted {
            add { this.cr += value; }
            remove { this.cr -= value; }
        }
        
        /// <remarks/>
        public event InsertGuideAgencyCompletedEventHandler InsertGuideAgencyCompleted {
            add { this.cs += value; }
            remove { this.cs -= value; }
        }
        
        /// <remarks/>
        public event DeleteRecordGuideCompletedEventHandler DeleteRecordGuideCompleted {
            add { this.ct += value; }
            remove { this.ct -= value; }
        }
        
        /// <remarks/>
        public event GetProvinceListCompletedEventHandler GetProvinceListCompleted {
            add { this.cu += value; }
            remove { this.cu -= value; }
        }
        
        /// <remarks/>
        public event GetRecordListWithGuideCompletedEventHandler GetRecordListWithGuideCompleted {
            add { this.cv += value; }
            remove { this.cv -= value; }
        }
        
        /// <remarks/>
        public event IsConsumeCompletedEventHandler IsConsumeCompleted {
            add { this.cw += value; }
            remove { this.cw -= value; }
        }
        
        /// <remarks/>
        public event GetPayWayCompletedEventHandler GetPayWayCompleted {
            add { this.cx += value; }
            remove { this.cx -= value; }
        }
        
        /// <remarks/>
        public event GetPayWayByWhereCompletedEventHandler GetPayWayByWhereCompleted {
            add { this.cy += value; }
            remove { this.cy -= value; }
        }
        
        /// <remarks/>
        public event CheckReceptionNoCompletedEventHandler CheckReceptionNoCompleted {
            add { this.cz += value; }
            remove { this.cz -= value; }
        }
    }
}
