/*
 * Exposes one POST action that asks the sale report service for an item analysis over time. It
 * turns the JSON body into a dictionary with CreateDic and scopes the query by the current
 * operator and branch. Any exception comes back as a result with State false and the exception
 * message.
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
    public class AlbelixRptSaleController : BaseController
    {

        AlbelixRptSaleAppService albelixRptSaleAppService = new AlbelixRptSaleAppService();

        public AlbelixRptSaleController() : base(new AlbelixRptSaleAppService())
        {

        }

        [HttpPost]
        public IResult GetRptItemAnalysisByTime([FromBody] JObject data)
        {
            IResult ir = new IResult();

            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return albelixRptSaleAppService.GetRptItemAnalysisByTime(dic, CurrentOperId, CurrentBranchNo);
            }
            catch (Exception ex)
            {
                // A failure is reported inside the result body, not through an HTTP error status.
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }


    }
}
