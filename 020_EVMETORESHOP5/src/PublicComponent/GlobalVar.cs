using System;
using EVMETOR.ESHOP5.Common;

namespace EVMETOR.ESHOP5.PublicComponent
{
    /// <summary>
    /// 登录会话：登录时由操作员上下文生成，保存在会话中
    /// </summary>
    [Serializable]
    public class GlobalVar
    {
        public string AmountFormat { get; set; }
        public string DateFormat { get; set; }
        public string DateTimeFormat { get; set; }
        public string NumberFormat { get; set; }
        public string PriceFormat { get; set; }
        public string RateFormat { get; set; }
        public string CashierFlag { get; set; }
        public string CBranchAearName { get; set; }
        public string CBranchAearNo { get; set; }
        public string Cus_Address { get; set; }
        public string Cus_Name { get; set; }
        public string DataGrantType { get; set; }
        public string ItemBrandDataGrant { get; set; }
        public string ItemClsDataGrant { get; set; }
        public string PriceRight { get; set; }
        public bool IsAreaOper { get; set; }
        public string IsVipOnly { get; set; }
        public string LoginBranchNo { get; set; }
        public string LoginBranchName { get; set; }
        public string OperId { get; set; }
        public string OperName { get; set; }
        public string OperGuid { get; set; }
        public string TradeType { get; set; }
        public string StockNo { get; set; }
        public string StockName { get; set; }
        public string LocalMac { get; set; }
        public string ServerIP { get; set; }
        public bool IsDemo { get; set; }
        public bool IsNoneDog { get; set; }
        public string LockKey { get; set; }
        public string LockSerialNo { get; set; }
        public string LockUserMessage { get; set; }
        public string SysNewDate { get; set; }
        public string BranchHeader { get; set; }
        public bool IsBranchLeague { get; set; }
        public bool IsSupVisible { get; set; }
        public bool Sale_flag { get; set; }
        public string Sale_id { get; set; }
        public string Technician_flag { get; set; }
        public string Technician_no { get; set; }
        public bool SuperGrant_flag { get; set; }
        public string OpenState { get; set; }
        public string ScanCode { get; set; }
        public string WxLogin { get; set; }
        public string Decision_Flag { get; set; }
        public EnumConType ConType { get; set; }
        public string TradeVersion { get; set; }
        public string MobileRight { get; set; }
        public string apply_by_head { get; set; }
        public string DynamicKey { get; set; }
        public string SaveDiscountRate { get; set; }
        public string IsPOS { get; set; }
    }
}
