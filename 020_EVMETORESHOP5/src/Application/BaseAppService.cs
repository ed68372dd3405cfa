using System.Linq;
using EVMETOR.ESHOP5.Entity;
using EVMETOR.ESHOP5.Infrastructure.Repositories;
using EVMETOR.ESHOP5.PublicComponent;

namespace EVMETOR.ESHOP5.Application.Core
{
    /// <summary>
    /// 应用服务基类：仓储，以及当前会话的格式与企业信息
    /// </summary>
    public class BaseAppService
    {
        private EvmetorRepository _repository;

        public EvmetorRepository Repository
        {
            get { return _repository ?? (_repository = new EvmetorRepository()); }
        }

        private static GlobalVar Gvar { get { return GlobalContext.Gvar ?? new GlobalVar(); } }

        public string QtyFormat { get { return Gvar.NumberFormat; } }
        public string PriceFormat { get { return Gvar.PriceFormat; } }
        public string AmountFormat { get { return Gvar.AmountFormat; } }
        public string DateFormat { get { return Gvar.DateFormat; } }
        public string RateFormat { get { return Gvar.RateFormat; } }
        public string CustomerName { get { return Gvar.Cus_Name; } }
        public string CustomerAddress { get { return Gvar.Cus_Address; } }
        public bool PrintDemoUse { get { return Gvar.IsDemo; } }
        public string TradeVersions { get { return Gvar.TradeVersion; } }

        /// <summary>
        /// 操作员在菜单上的操作权限（t_sys_oper_grant），无记录则全无
        /// </summary>
        public OperationRight GetOperationRight(string menuId, string operId, string tradeType)
        {
            t_sys_oper_grant g = Repository.Set<t_sys_oper_grant>().FirstOrDefault(e => e.oper_id == operId && e.func_id == menuId) ?? new t_sys_oper_grant();
            return new OperationRight
            {
                editGrant = g.edit_grant == "1",
                settingGrant = g.setting_grant == "1",
                printGrant = g.print_grant == "1",
                exportGrant = g.export_grant == "1",
                approveGrant = g.approve_grant == "1",
                printSetGrant = g.printset_grant == "1",
                deleteGrant = g.delete_grant == "1"
            };
        }
    }

    public class OperationRight
    {
        public bool editGrant { get; set; }
        public bool settingGrant { get; set; }
        public bool printGrant { get; set; }
        public bool exportGrant { get; set; }
        public bool approveGrant { get; set; }
        public bool printSetGrant { get; set; }
        public bool deleteGrant { get; set; }
    }
}
