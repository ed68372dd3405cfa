/*
 * Serves the stored-value gift card report screens: sale summary, return summary and sale detail.
 * It also serves the lookups those screens need: card existence, pay modes and gift types. Each
 * action builds a dictionary from the JSON body with BakCommonController.CreateDic and calls the
 * same-named method on RptGiftCertficateSaleAppService with the current operator id and branch
 * number. Unlike the sale and return controllers, no action here sets a field on the service
 * first. Each action converts any exception into a ResponseModel with StateCode false and the
 * exception message.
 */
using Newtonsoft.Json.Linq;
using EVMETOR.ALBELIX.Application;
using EVMETOR.ALBELIX.Application.Prc;
using EVMETOR.ALBELIX.WebApi.Bas;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;

namespace EVMETOR.ALBELIX.WebApi.Prc
{
    /// <summary>
    /// The class has no summary comment; its actions are reached through the WebApi routing set up
    /// outside this file.
    /// </summary>
    public class RptGiftCertficateSaleController : BaseController
    {

        /// <summary>
        /// All report actions call this instance rather than the one handed to the base class.
        /// </summary>
        private RptGiftCertficateSaleAppService giftAppService = new RptGiftCertficateSaleAppService();

        /// <summary>
        /// A second, separate RptGiftCertficateSaleAppService goes to the base constructor.
        /// </summary>
        public RptGiftCertficateSaleController() : base(new RptGiftCertficateSaleAppService())
        {
        }

        /// <summary>
        /// 汇总报表
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost, HttpGet]
        public ResponseModel QuerySaleGiftCerficateSummary([FromBody]JObject data)
        {
            // Used only on the failure path; successful calls return the service's result as is.
            ResponseModel state = new ResponseModel();
            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return giftAppService.QuerySaleGiftCerficateSummary(dic, CurrentOperId, CurrentBranchNo);
            }
            catch (Exception ex)
            {
                state.StateCode = false;
                state.Msg = ex.Message;
                return state;
            }
        }
        /// <summary>
        ///  储值卡退货汇总
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpGet, HttpPost]
        public ResponseModel QueryGiftBackSummary([FromBody] JObject data)
        {
            ResponseModel state = new ResponseModel();
            try
            {
                // The return summary is served by the same report service as the sale summary,
                // with the same operator and branch arguments.
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return giftAppService.QueryGiftBackSummary(dic, CurrentOperId, CurrentBranchNo);
            }
            catch (Exception ex)
            {
                state.StateCode = false;
                state.Msg = ex.Message;
                return state;
            }
        }

        /// <summary>
        /// The detail query has no summary comment. It accepts POST and GET like the summary
        /// queries and goes through the same conversion and error handling.
        /// </summary>
        [HttpPost, HttpGet]
        public ResponseModel QuerySaleGiftCerficateDetail([FromBody]JObject data)
        {
            ResponseModel state = new ResponseModel();
            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return giftAppService.QuerySaleGiftCerficateDetail(dic, CurrentOperId, CurrentBranchNo);
            }
            catch (Exception ex)
            {
                state.StateCode = false;
                state.Msg = ex.Message;
                return state;
            }
        }

        /// <summary>
        /// 查询储值卡编号存在性的方法
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost, HttpGet]
        public ResponseModel QueryCustomer([FromBody]JObject data)
        {
            ResponseModel state = new ResponseModel();
            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return giftAppService.QueryCustomer(dic, CurrentOperId, CurrentBranchNo);
            }
            catch (Exception ex)
            {
                state.StateCode = false;
                state.Msg = ex.Message;
                return state;
            }
        }

        [HttpGet, HttpPost]
        public ResponseModel QueryPaymode([FromBody]JObject data)
        {
            ResponseModel state = new ResponseModel();
            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return giftAppService.QueryPaymode(dic, CurrentOperId, CurrentBranchNo);
            }
            catch (Exception ex)
            {
                state.StateCode = false;
                state.Msg = ex.Message;
                return state;
            }
        }


        /// <summary>
        /// This gift type lookup is the last action. It passes the same operator and branch
        /// arguments and reports exceptions the same way.
        /// </summary>
        [HttpPost, HttpGet]
        public ResponseModel Querygifttype([FromBody]JObject data)
        {
            ResponseModel state = new ResponseModel();
            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return giftAppService.Querygifttype(dic, CurrentOperId, CurrentBranchNo);
            }
            catch (Exception ex)
            {
                state.StateCode = false;
                state.Msg = ex.Message;
                return state;
            }
        }
    }
}
