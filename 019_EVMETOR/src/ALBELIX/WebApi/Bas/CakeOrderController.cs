/*
 * Serves cake order queries, flows for notices, the notice polling interval and flow state updates
 * over POST, all through one order service field. The query actions work out optional paging from
 * the body, turn the whole body into a dictionary with CreateDic, and pass the current operator,
 * branch and branch trade type. Every action catches any exception, including one caused by a
 * missing required key, and returns it as a result with State false and the exception message.
 */
using EVMETOR.ALBELIX.Application.Bas;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Results;
using EVMETOR.ALBELIX.Application;
using Newtonsoft.Json.Linq;

namespace EVMETOR.ALBELIX.WebApi.Bas
{
    public class CakeOrderController : BaseController
    {
        /// <summary>
        /// The actions use this field; the constructor gives the base class a separate instance.
        /// </summary>
        CakeOrderAppService cakeOrderAppService = new CakeOrderAppService();

        public CakeOrderController() : base(new CakeOrderAppService())
        {
        }


        [HttpPost]
        public IResult GetCakeOrder([FromBody] JObject data)
        {

            IResult ir = new IResult();

            try
            {
                bool isLoadAll = false;
                // loadAll is optional. When it is absent it stays false, so the paging keys become
                // required.
                if (data["loadAll"] != null)
                {
                    isLoadAll = data["loadAll"].ToObject<bool>();
                }
                // When loading all, both paging values are null. Otherwise a missing pagesize or
                // pageindex key makes the indexer return null, ToObject then throws, and the catch
                // handles it. Example: {"pagesize":20,"pageindex":2} gives 20 and 2, while
                // {"loadAll":true} gives null and null.
                int? pagesize = (isLoadAll) ? null : data["pagesize"].ToObject<int?>();
                int? pageindex = (isLoadAll) ? null : data["pageindex"].ToObject<int?>();
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return cakeOrderAppService.GetCakeOrder(dic, CurrentOperId, CurrentBranchNo, CurrentBranchTradeType, pageindex, pagesize);

            }
            catch (Exception ex)
            {

                ir.State = false;
                ir.Msg = ex.Message;

                return ir;
            }
        }

        [HttpPost]
        public IResult GetCakeFlows([FromBody] JObject data)
        {
            IResult ir = new IResult();

            try
            {
                bool isLoadAll = false;
                if (data["loadAll"] != null)
                {
                    isLoadAll = data["loadAll"].ToObject<bool>();
                }
                // Same paging rule as GetCakeOrder: loadAll true sends null paging, otherwise both
                // keys must be present.
                int? pagesize = (isLoadAll) ? null : data["pagesize"].ToObject<int?>();
                int? pageindex = (isLoadAll) ? null : data["pageindex"].ToObject<int?>();
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return cakeOrderAppService.GetCakeFlows(dic, CurrentOperId, CurrentBranchNo, CurrentBranchTradeType, pageindex, pagesize);
            }
            catch (Exception ex)
            {

                ir.State = false;
                ir.Msg = ex.Message;

                return ir;
            }
        }

        [HttpPost]
        public IResult GetCakeFlowsForNotices([FromBody] JObject data)
        {

            IResult ir = new IResult();

            try
            {
                bool isLoadAll = false;
                if (data["loadAll"] != null)
                {
                    isLoadAll = data["loadAll"].ToObject<bool>();
                }
                // No paging is read here; the service gets only the dictionary and the session
                // values.
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return cakeOrderAppService.GetCakeFlowsForNotice(dic, CurrentOperId, CurrentBranchNo, CurrentBranchTradeType);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        [HttpPost]
        public IResult GetCakeNoticeInterval([FromBody] JObject data)
        {
            IResult ir = new IResult();

            try
            {
                // The request body is not read; the interval comes from the service alone.
                return cakeOrderAppService.GetCakeNoticeInterval();
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        [HttpPost]

        public IResult UpdateCakeFlowsState([FromBody] JObject data)
        {

            IResult ir = new IResult();

            try
            {
                // Both keys must exist because ToObject is called directly on the indexer result.
                // The checks below then reject null or empty values, sheet_no first.
                string sheet_no = data["sheet_no"].ToObject<string>();
                string state = data["state"].ToObject<string>();

                if (string.IsNullOrEmpty(sheet_no))
                {
                    ir.State = false;
                    ir.Msg = "参数缺失：sheet_no";
                    return ir;
                }
                if (string.IsNullOrEmpty(state))
                {
                    ir.State = false;
                    ir.Msg = "参数缺失：state";
                    return ir;
                }

                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);

                // The argument order here is branch number then operator id, the reverse of the
                // query actions. The branch, operator and stock names follow.
                return cakeOrderAppService.UpdateCakeFlowsState(dic, CurrentBranchNo, CurrentOperId, CurrentBranchName, CurrentOperName, CurrentStockNo, CurrentStockName);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }
    }
}
