using System;
using System.Collections.Generic;
using System.Linq;
using EVMETOR.ESHOP5.Common;
using EVMETOR.ESHOP5.Domain.Admin.Contract;
using EVMETOR.ESHOP5.Entity;
using EVMETOR.ESHOP5.Infrastructure.Repositories;

namespace EVMETOR.ESHOP5.Domain.Admin.Implement
{
    /// <summary>
    /// 系统参数（t_sys_system）
    /// </summary>
    public class SysSettingService : ISysSettingService
    {
        public string GetSystemValByVarId(string varId, string defaultVal, bool useCache)
        {
            using (EvmetorRepository repository = new EvmetorRepository())
            {
                t_sys_system sys = repository.t_sys_system.FirstOrDefault(e => e.sys_var_id == varId);
                return sys == null || string.IsNullOrEmpty(sys.sys_var_value) ? defaultVal : sys.sys_var_value;
            }
        }

        public void UpdateOrAddSystemValByVarId(t_sys_system setting)
        {
            using (EvmetorRepository repository = new EvmetorRepository())
            {
                if (repository.t_sys_system.Any(e => e.sys_var_id == setting.sys_var_id))
                    repository.Update(setting);
                else
                    repository.Add(setting);
                repository.Save();
            }
        }

        /// <summary>
        /// 是否启用价格数据权限控制（参数 price_data_authorization = 1）
        /// </summary>
        public bool UsePriceDataAuthorization()
        {
            return GetSystemValByVarId("price_data_authorization", "0", true) == "1";
        }
    }

    /// <summary>
    /// 操作员数据权限（t_sys_oper_data_grant：data_type 1 商品分类，2 门店）
    /// </summary>
    public class OperGrantService : IOperGrantService
    {
        public List<DataRight> GetDataRights(string operId)
        {
            using (EvmetorRepository repository = new EvmetorRepository())
            {
                return repository.t_sys_oper_data_grant.Where(e => e.oper_id == operId).ToList()
                    .GroupBy(e => e.data_type)
                    .Select(g => new DataRight { dataRightType = (DataRightType)int.Parse(g.Key), typeList = g.Select(e => e.data_no).ToList() })
                    .ToList();
            }
        }
    }

    /// <summary>
    /// 登录、退出：操作员验证，以及许可服务的锁验证（见 LockOper，许可服务不可用时一律拒绝）
    /// </summary>
    public class LoginService : ILogInService, ILogOutService
    {
        public AuthResult Authentication(string operId, string password, bool isPos)
        {
            using (EvmetorRepository repository = new EvmetorRepository())
            {
                t_sys_operator oper = repository.t_sys_operator.FirstOrDefault(e => e.oper_id == operId);
                if (oper == null)
                    return new AuthResult { Type = ValidateResultType.OperNotExist };
                if (oper.oper_pw != password)
                    return new AuthResult { Type = ValidateResultType.PasswordError };
                t_bd_branch_info branch = repository.t_bd_branch_info.FirstOrDefault(e => e.branch_no == oper.branch_no);
                return new AuthResult
                {
                    Type = ValidateResultType.Succeed,
                    LoginUser = new OperContext
                    {
                        OperId = oper.oper_id,
                        OperName = oper.oper_name,
                        LoginBranchNo = oper.branch_no,
                        LoginBranchName = branch == null ? "" : branch.branch_name,
                        TradeType = branch == null ? "" : branch.trade_type,
                        StockNo = oper.branch_no,
                        StockName = branch == null ? "" : branch.branch_name,
                        ConType = EnumConType.Normal
                    }
                };
            }
        }

        public int CheckLockInfo(OperContext oper, string url, string clientIp, ref LockOperResult<LockLoginResultData> lockResult, ref string errMesToUser)
        {
            lockResult = new LockOperResult<LockLoginResultData> { Code = LockOperResultCode.Fail, Message = LockOper.Refused };
            errMesToUser = LockOper.Refused;
            return -1;
        }

        public int LockLogOut(string operGuid, string sysGuid, string branchNo, string operId, string reason, ref string lockOutDesc)
        {
            lockOutDesc = "（" + LockOper.Refused + "）";
            return -1;
        }
    }
}
