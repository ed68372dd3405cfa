using System;
using System.Linq;
using EVMETOR.ESHOP5.Entity;
using EVMETOR.ESHOP5.Infrastructure.Repositories;

namespace EVMETOR.ESHOP5.Domain.Common.Implement
{
    /// <summary>
    /// 单据号：类型 + 门店 + 日期(yyMMdd) + 当日流水(4位)；t_sys_sheetno_flow 记着类型与门店最后发出的流水
    /// (sheet_value) 及其时间 (last_time)，新的一天从 1 起，9999 之后回到 1
    /// </summary>
    public class SheetNoService
    {
        public string GetSheetNo(string sheetId, string branchNo)
        {
            using (EvmetorRepository repository = new EvmetorRepository())
            {
                DateTime now = DateTime.Now;
                t_sys_sheetno_flow flow = repository.t_sys_sheetno_flow.FirstOrDefault(e => e.sheet_id == sheetId && e.branch_no == branchNo);
                int value = 1;
                if (flow == null)
                {
                    flow = new t_sys_sheetno_flow { sheet_id = sheetId, branch_no = branchNo, temp_value = "0" };
                    repository.Add(flow);
                }
                else
                {
                    if (flow.last_time.HasValue && flow.last_time.Value.Date == now.Date)
                        value = int.Parse(flow.sheet_value) % 9999 + 1;
                    repository.Update(flow);
                }
                flow.sheet_value = value.ToString();
                flow.last_time = now;
                repository.Save();
                return sheetId + branchNo + now.ToString("yyMMdd") + value.ToString("0000");
            }
        }
    }
}
