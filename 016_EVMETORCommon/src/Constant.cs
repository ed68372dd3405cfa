/*
 * Declares shared enumerations with fixed integer values: SheetState runs 0 to 5 in declaration
 * order, while UCType mixes explicit and implicit values.
 */
namespace EVMETOR.Common
{
    public enum SheetState
    {
        New,
        Save,
        Approve,
        unAgree,
        Agree,
        Stop
    }

    public enum UCType
    {
        User,
        Position,
        Saleman,
        Custom,
        /// <summary>
        /// Takes 31, the gap after CRSheetList (30); numbering restarts at ItemCls = 4.
        /// </summary>
        Supplier = 31,
        ItemCls = 4,
        BranchArea,
        CostCode,
        Handler,
        Code,
        Station,
        Reason,
        GroupItem,
        SupplierOrCustom,
        TrandMark,
        CheckNo,
        Branch,
        DeliveryAddress,
        Role,
        SheetList,
        ItemNo,
        BranchList,
        Sesion,
        VipType,
        VipTypeAll,
        Counter,
        FeedCode,
        ItemSn,
        VipItemInfo,
        VisitSubject,
        SheetLists,
        CRSheetList,
        /// <summary>
        /// Skips 31, held by Supplier, so VipInfo is 35 and no values repeat.
        /// </summary>
        BranchStm = 32,
        CustomBranch,
        CustomArea,
        VipInfo
    }

}
