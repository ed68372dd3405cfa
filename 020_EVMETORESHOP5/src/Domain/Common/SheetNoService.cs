using System;
using System.Linq;
using EVMETOR.ESHOP5.Entity;
using EVMETOR.ESHOP5.Infrastructure.Repositories;

namespace EVMETOR.ESHOP5.Domain.Common.Implement
{
    /// <summary>
    /// 单据号：类型 + 门店 + 日期(yyMMdd) + 当日流水(4位)，流水按类型与门店记在 t_sys_sheetno_flow
    /// </summary>
    public class SheetNoService
    {
        public string GetSheetNo(string sheetId, string branchNo)
        {
            using (EvmetorRepository repository = new EvmetorRepository())
            {
                DateTime today = DateTime.Today;
                t_sys_sheetno_flow flow = repository.t_sys_sheetno_flow.FirstOrDefault(e => e.sheet_id == sheetId && e.branch_no == branchNo);
                if (flow == null)
                {
                    flow = new t_sys_sheetno_flow { sheet_id = sheetId, branch_no = branchNo, oper_date = today, flow_no = 1 };
                    repository.Add(flow);
                }
                else
                {
                    flow.flow_no = flow.oper_date.Date == today ? flow.flow_no + 1 : 1;
                    flow.oper_date = today;
                    repository.Update(flow);
                }
                repository.Save();
                return sheetId + branchNo + today.ToString("yyMMdd") + flow.flow_no.ToString("0000");
            }
        }
    }
}
