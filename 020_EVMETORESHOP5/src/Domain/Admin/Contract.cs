using System.Collections.Generic;
using EVMETOR.ESHOP5.Common;
using EVMETOR.ESHOP5.Entity;
using EVMETOR.ESHOP5.PublicComponent;

namespace EVMETOR.ESHOP5.Domain.Admin.Contract
{
    public interface ISysSettingService
    {
        string GetSystemValByVarId(string varId, string defaultVal, bool useCache);
        void UpdateOrAddSystemValByVarId(t_sys_system setting);
        bool UsePriceDataAuthorization();
    }

    public interface IOperGrantService
    {
        List<DataRight> GetDataRights(string operId);
    }

    public enum DataRightType
    {
        ItemType = 1,
        商品分类 = ItemType,
        Branch = 2
    }

    /// <summary>
    /// 操作员的一类数据权限：可访问的编码列表
    /// </summary>
    public class DataRight
    {
        public DataRightType dataRightType { get; set; }
        public List<string> typeList { get; set; }
    }

    public interface ILogInService
    {
        AuthResult Authentication(string operId, string password, bool isPos);
        int CheckLockInfo(OperContext oper, string url, string clientIp, ref LockOperResult<LockLoginResultData> lockResult, ref string errMesToUser);
    }

    public interface ILogOutService
    {
        int LockLogOut(string operGuid, string sysGuid, string branchNo, string operId, string reason, ref string lockOutDesc);
    }

    public enum ValidateResultType
    {
        Succeed,
        OperNotExist,
        PasswordError,
        OperStopped
    }

    public class AuthResult
    {
        public ValidateResultType Type { get; set; }
        public OperContext LoginUser { get; set; }
    }

    /// <summary>
    /// 登录操作员上下文：会话内容加上移动端权限
    /// </summary>
    public class OperContext : GlobalVar
    {
        public string mobile_grant { get; set; }
    }
}
