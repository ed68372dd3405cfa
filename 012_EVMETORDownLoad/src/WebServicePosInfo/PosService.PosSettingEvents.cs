#pragma warning disable 1591

namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://ishop4.evmetor.example/")]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event UploadPosFuncKeysCompletedEventHandler UploadPosFuncKeysCompleted;
        
        /// <remarks/>
        public event UploadPosFuncDiyKeysCompletedEventHandler UploadPosFuncDiyKeysCompleted;

        /// <remarks/>
        public event GetPosSettingsCompletedEventHandler GetPosSettingsCompleted;

        /// <remarks/>
        public event GetPosInfoListCompletedEventHandler GetPosInfoListCompleted;

        /// <remarks/>
        public event GetPosSettingCompletedEventHandler GetPosSettingCompleted;

        /// <remarks/>
        public event UploadPosFuncKeyCompletedEventHandler UploadPosFuncKeyCompleted;

        /// <remarks/>
        public event GetPosFuncKeyCompletedEventHandler GetPosFuncKeyCompleted;

        /// <remarks/>
        public event GetPosFuncKeysCompletedEventHandler GetPosFuncKeysCompleted;
        
        /// <remarks/>
        public event GetFuncDiyKeysCompletedEventHandler GetFuncDiyKeysCompleted;

        /// <remarks/>
        public event UploadPosPluKeysCompletedEventHandler UploadPosPluKeysCompleted;

        /// <remarks/>
        public event UploadPosPluKeyCompletedEventHandler UploadPosPluKeyCompleted;

        /// <remarks/>
        public event GetPosPluKeysCompletedEventHandler GetPosPluKeysCompleted;

        /// <remarks/>
        public event GetPosPluKeyCompletedEventHandler GetPosPluKeyCompleted;

        /// <remarks/>
        public event GetMaxSaleflowCompletedEventHandler GetMaxSaleflowCompleted;
        
        /// <remarks/>
        public event GetPosListCompletedEventHandler GetPosListCompleted;

        /// <remarks/>
        public event GetBranchListCompletedEventHandler GetBranchListCompleted;

        /// <remarks/>
        public event GetMacAddrCompletedEventHandler GetMacAddrCompleted;

        /// <remarks/>
        public event GetOtherPosMacCompletedEventHandler GetOtherPosMacCompleted;

        /// <remarks/>
        public event UpdatePosMacCompletedEventHandler UpdatePosMacCompleted;
        
        /// <remarks/>
        public event CheckPosInfoCompletedEventHandler CheckPosInfoCompleted;
        
        /// <remarks/>
        public event GetPosVersionCompletedEventHandler GetPosVersionCompleted;

        /// <remarks/>
        public event GetPosVersionByFrameworkCompletedEventHandler GetPosVersionByFrameworkCompleted;

        /// <remarks/>
        public event CheckPosInfoByEvmetorWebCompletedEventHandler CheckPosInfoByEvmetorWebCompleted;

        /// <remarks/>
        public event UpdatePosMacByEvmetorWebCompletedEventHandler UpdatePosMacByEvmetorWebCompleted;

        /// <remarks/>
        public event GetPosFileListsCompletedEventHandler GetPosFileListsCompleted;

        /// <remarks/>
        public event PosLoginCompletedEventHandler PosLoginCompleted;

        /// <remarks/>
        public event GetIshopVersionCompletedEventHandler GetIshopVersionCompleted;

        /// <remarks/>
        public event CheckBranchCompletedEventHandler CheckBranchCompleted;
    }
}

#pragma warning restore 1591
