/*
 * Offers a single POST action for the member balance report. It converts the JSON body with
 * BakCommonController.CreateDic and passes it, with the current operator and branch, to
 * AlbelixRptVipAppService. Exceptions become an IResult with State false and the exception
 * message.
 */
using Newtonsoft.Json.Linq;
using EVMETOR.ALBELIX.Application;
using EVMETOR.ALBELIX.Application.Rpt;
using EVMETOR.ALBELIX.WebApi.Bas;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;


namespace EVMETOR.ALBELIX.WebApi.Rpt
{
    /// <summary>
    /// 会员报表控制器
    /// </summary>
    public class AlbelixRptVipController : BaseController
    {
        /// <summary>
        /// This is a separate instance from the one given to the base constructor.
        /// </summary>
        private AlbelixRptVipAppService albelixRptSaleService = new AlbelixRptVipAppService();
        public AlbelixRptVipController() : base(new AlbelixRptVipAppService())
        {
        }
        /// <summary>
        /// 会员余额报表
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult GetRptVipBalanceQuery([FromBody]JObject data)
        {
            // IResult is created with new, so it is a concrete type; failure is signalled through
            // State rather than StateCode.
            IResult state = new IResult();
            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return albelixRptSaleService.GetRptVipBalanceQuery(dic, CurrentOperId, CurrentBranchNo);
            }
            catch (Exception ex)
            {
                state.State = false;
                state.Msg = ex.Message;
                return state;
            }
        }
    }
}
