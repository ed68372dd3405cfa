namespace EVMETOR.DownLoad.WebServiceDownload {
    using System.Data;

    // Completion delegates and event arguments of the asynchronous proxy calls, one pair per
    // operation, derived from the synchronous signatures (Result, then the out parameters).

    public delegate void GetCheckValueCompletedEventHandler(object sender, GetCheckValueCompletedEventArgs e);
    public delegate void UpdateItemFlagCompletedEventHandler(object sender, UpdateItemFlagCompletedEventArgs e);
    public delegate void GetZipPosInfoCompletedEventHandler(object sender, GetZipPosInfoCompletedEventArgs e);
    public delegate void GetZipCashierInfoCompletedEventHandler(object sender, GetZipCashierInfoCompletedEventArgs e);
    public delegate void GetZipBranchInfoCompletedEventHandler(object sender, GetZipBranchInfoCompletedEventArgs e);
    public delegate void GetZipSysParamCompletedEventHandler(object sender, GetZipSysParamCompletedEventArgs e);
    public delegate void GetZipBaseCodeCompletedEventHandler(object sender, GetZipBaseCodeCompletedEventArgs e);
    public delegate void GetZipItemClsCompletedEventHandler(object sender, GetZipItemClsCompletedEventArgs e);
    public delegate void GetZipItemInfoCompletedEventHandler(object sender, GetZipItemInfoCompletedEventArgs e);
    public delegate void GetOper_Data_GrantCompletedEventHandler(object sender, GetOper_Data_GrantCompletedEventArgs e);
    public delegate void GetCM_Data_NewCompletedEventHandler(object sender, GetCM_Data_NewCompletedEventArgs e);
    public delegate void GetZipVipInfo_NewCompletedEventHandler(object sender, GetZipVipInfo_NewCompletedEventArgs e);
    public delegate void GetVipInfoSpecMombaby_NewCompletedEventHandler(object sender, GetVipInfoSpecMombaby_NewCompletedEventArgs e);
    public delegate void GetMaxTSCompletedEventHandler(object sender, GetMaxTSCompletedEventArgs e);
    public delegate void GetBreakPointCompletedEventHandler(object sender, GetBreakPointCompletedEventArgs e);
    public delegate void GetZipItemInfo_NewCompletedEventHandler(object sender, GetZipItemInfo_NewCompletedEventArgs e);
    public delegate void IsCmDataCompletedEventHandler(object sender, IsCmDataCompletedEventArgs e);
    public delegate void GetDataTransIniTsCompletedEventHandler(object sender, GetDataTransIniTsCompletedEventArgs e);
    public delegate void GetZipItemKitchenPrintInfoCompletedEventHandler(object sender, GetZipItemKitchenPrintInfoCompletedEventArgs e);
    public delegate void GetZipItemBarCodeCompletedEventHandler(object sender, GetZipItemBarCodeCompletedEventArgs e);
    public delegate void GetZipItemCombCompletedEventHandler(object sender, GetZipItemCombCompletedEventArgs e);
    public delegate void GetZipItemCombSupCompletedEventHandler(object sender, GetZipItemCombSupCompletedEventArgs e);
    public delegate void GetZipItemMatchCompletedEventHandler(object sender, GetZipItemMatchCompletedEventArgs e);
    public delegate void GetZipItemElementCompletedEventHandler(object sender, GetZipItemElementCompletedEventArgs e);
    public delegate void GetZipBranchPriceCompletedEventHandler(object sender, GetZipBranchPriceCompletedEventArgs e);
    public delegate void GetZipVipBirthdayPlanCompletedEventHandler(object sender, GetZipVipBirthdayPlanCompletedEventArgs e);
    public delegate void GetZipVipSpecPriceCompletedEventHandler(object sender, GetZipVipSpecPriceCompletedEventArgs e);
    public delegate void GetBarcodeStockCompletedEventHandler(object sender, GetBarcodeStockCompletedEventArgs e);
    public delegate void GetZipPayMentInfoCompletedEventHandler(object sender, GetZipPayMentInfoCompletedEventArgs e);
    public delegate void GetZipPromotionInfoCompletedEventHandler(object sender, GetZipPromotionInfoCompletedEventArgs e);
    public delegate void GetZipPromotionInfo_NewCompletedEventHandler(object sender, GetZipPromotionInfo_NewCompletedEventArgs e);
    public delegate void GetZipDMPromotionInfoCompletedEventHandler(object sender, GetZipDMPromotionInfoCompletedEventArgs e);
    public delegate void GetZipVipTypeInfoCompletedEventHandler(object sender, GetZipVipTypeInfoCompletedEventArgs e);
    public delegate void GetZipVipInfoCompletedEventHandler(object sender, GetZipVipInfoCompletedEventArgs e);
    public delegate void GetZipMailMsgInfoCompletedEventHandler(object sender, GetZipMailMsgInfoCompletedEventArgs e);
    public delegate void GetDataPicCompletedEventHandler(object sender, GetDataPicCompletedEventArgs e);
    public delegate void GetFileListByPicCompletedEventHandler(object sender, GetFileListByPicCompletedEventArgs e);
    public delegate void GetZipVipPlusInfoCompletedEventHandler(object sender, GetZipVipPlusInfoCompletedEventArgs e);
    public delegate void GetZipVipPlusPriceCompletedEventHandler(object sender, GetZipVipPlusPriceCompletedEventArgs e);
    public delegate void GetAddDownDataNumCompletedEventHandler(object sender, GetAddDownDataNumCompletedEventArgs e);
    public delegate void AutoDownDataYesOrNoCompletedEventHandler(object sender, AutoDownDataYesOrNoCompletedEventArgs e);
    public delegate void GetMonDataZipInfoCompletedEventHandler(object sender, GetMonDataZipInfoCompletedEventArgs e);
    public delegate void GetBFNameInfoOtherCompletedEventHandler(object sender, GetBFNameInfoOtherCompletedEventArgs e);
    public delegate void GetBFFilesInfoCompletedEventHandler(object sender, GetBFFilesInfoCompletedEventArgs e);
    public delegate void GetComnoInfoOtherCompletedEventHandler(object sender, GetComnoInfoOtherCompletedEventArgs e);
    public delegate void GetBFNameInfoCompletedEventHandler(object sender, GetBFNameInfoCompletedEventArgs e);
    public delegate void GetComnoInfoCompletedEventHandler(object sender, GetComnoInfoCompletedEventArgs e);
    public delegate void GetSysBranchCashierStyleCompletedEventHandler(object sender, GetSysBranchCashierStyleCompletedEventArgs e);
    public delegate void GetSysBranchFormatSupportCompletedEventHandler(object sender, GetSysBranchFormatSupportCompletedEventArgs e);
    public delegate void GetZipBranchPrice_TsCompletedEventHandler(object sender, GetZipBranchPrice_TsCompletedEventArgs e);
    public delegate void GetMinTsCompletedEventHandler(object sender, GetMinTsCompletedEventArgs e);

    public partial class AutoDownDataYesOrNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AutoDownDataYesOrNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class GetAddDownDataNumCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAddDownDataNumCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public long Result { get { this.RaiseExceptionIfNecessary(); return ((long)(this.results[0])); } }
    }
    public partial class GetBFFilesInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBFFilesInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetBFNameInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBFNameInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetBFNameInfoOtherCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBFNameInfoOtherCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetBarcodeStockCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBarcodeStockCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetBreakPointCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBreakPointCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetCM_Data_NewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCM_Data_NewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetCheckValueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCheckValueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public t_sys_chk_value Result { get { this.RaiseExceptionIfNecessary(); return ((t_sys_chk_value)(this.results[0])); } }
    }
    public partial class GetComnoInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetComnoInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetComnoInfoOtherCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetComnoInfoOtherCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetDataPicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDataPicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetDataTransIniTsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDataTransIniTsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetFileListByPicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFileListByPicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetMaxTSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMaxTSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetMinTsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMinTsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetMonDataZipInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMonDataZipInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetOper_Data_GrantCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetOper_Data_GrantCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetSysBranchCashierStyleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSysBranchCashierStyleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetSysBranchFormatSupportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSysBranchFormatSupportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetVipInfoSpecMombaby_NewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVipInfoSpecMombaby_NewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipBaseCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipBaseCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipBranchInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipBranchInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipBranchPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipBranchPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipBranchPrice_TsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipBranchPrice_TsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipCashierInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipCashierInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipDMPromotionInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipDMPromotionInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipItemBarCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipItemBarCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipItemClsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipItemClsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipItemCombCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipItemCombCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipItemCombSupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipItemCombSupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipItemElementCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipItemElementCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipItemInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipItemInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipItemInfo_NewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipItemInfo_NewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipItemKitchenPrintInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipItemKitchenPrintInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipItemMatchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipItemMatchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipMailMsgInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipMailMsgInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipPayMentInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipPayMentInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipPosInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipPosInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipPromotionInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipPromotionInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipPromotionInfo_NewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipPromotionInfo_NewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipSysParamCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipSysParamCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipVipBirthdayPlanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipVipBirthdayPlanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipVipInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipVipInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipVipInfo_NewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipVipInfo_NewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipVipPlusInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipVipPlusInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipVipPlusPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipVipPlusPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipVipSpecPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipVipSpecPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetZipVipTypeInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetZipVipTypeInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class IsCmDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsCmDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class UpdateItemFlagCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateItemFlagCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
}
