using System;
using System.Collections.Generic;

namespace eShop5POS.Download
{
    /// <summary>
    /// 下载数据导入本地资料库 item.db 的接口
    /// </summary>
    public interface IPosBll
    {
        bool dbOpen();
        void dbClose();
        bool CheckDB();

        Dictionary<string, long> GetBreakPoint(string branchNo, string posId);
        Dictionary<string, string> GetBreakPoint_New();
        DateTime GetDateBreakPoint(string branchNo, string posId, string tableName);
        void ClearZipFile(string zipPath, string branchNo, string posId, string tableName);

        string GetSysParm(string sysVarId);
        string GetSystemVarValue(string sysVarId);
        string GetSystemVarValue(string sysVarId, string def);
        void SetBranchFormatSupport();

        void CleanOperGrant();
        void CleanItemInfo();
        void CleanVipInfo();
        void CleanVipPlusInfo();
        void CleanVipPlusPrice();

        void ImportSysParm(string dbFile, bool isGetAll);
        void ImportPosInfo(string dbFile, bool isGetAll);
        void ImportCashierInfo(string dbFile, bool isGetAll);
        void ImportOper_Data_Grant(string dbFile, bool isGetAll);
        void ImportBranchInfo(string dbFile, bool isGetAll);
        void ImportBaseCode(string dbFile, bool isGetAll);
        void ImportPaymentInfo(string dbFile, bool isGetAll);
        void ImportItemCls(string dbFile, bool isGetAll);
        void ImportItemInfo(string dbFile, bool isGetAll, string maxTs);
        void ImportItemInfo_New(string dbFile, bool isGetAll);
        void ImportBranchItemInfo(string dbFile, bool isGetAll);
        void ImportItemBarcode(string dbFile, bool isGetAll);
        void ImportPromotionRule(string dbFile, bool isGetAll);
        void ImportItemElement(string dbFile, bool isGetAll);
        void ImportItemKitchenPrint(string dbFile, bool isGetAll);
        void ImportItemComb(string dbFile, bool isGetAll);
        void ImportVipTypeInfo(string dbFile, bool isGetAll);
        void ImportVipBirthdayPlanInfo(string dbFile, bool isGetAll);
        void ImportVipSpecPrice(string dbFile, bool isGetAll);
        void ImportVipInfo(string dbFile, bool isGetAll, string maxTs);
        void ImportVipInfo_New(string dbFile, bool isGetAll);
        void ImportVipPlusInfo(string dbFile, bool isGetAll);
        void ImportVipPlusPrice(string dbFile, bool isGetAll);
        void ImportCM_Data_New(string dbFile, bool isGetAll);
        void ImportItemScrap();
        void ImportSysBranchCashierStyle(string dbFile, bool isGetAll);
        void ImportSysBranchFormatSupport(string dbFile, bool isGetAll);
    }
}
