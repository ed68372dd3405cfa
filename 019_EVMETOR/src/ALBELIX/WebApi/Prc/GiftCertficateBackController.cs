/*
 * Exposes the stored-value gift card return operations as Web API actions. Each action converts
 * the posted JSON object into a key-to-token dictionary through BakCommonController.CreateDic. It
 * then passes that dictionary, with the current operator id and branch number from BaseController,
 * to a GiftCertficateBackAppService held in a field. Only the save path sets state on that
 * service, writing the branch number first. Any exception from the conversion or the service call
 * becomes a ResponseModel with StateCode false and the exception text, so clients receive a
 * failure body rather than an HTTP error.
 */
using Newtonsoft.Json.Linq;
using EVMETOR.ALBELIX.Application;
using EVMETOR.ALBELIX.Application.Bas;
using EVMETOR.ALBELIX.Application.Prc;
using EVMETOR.ALBELIX.WebApi.Bas;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace EVMETOR.ALBELIX.WebApi.Prc
{
    /// <summary>
    /// 礼品储值卡退货
    /// </summary>
    public class GiftCertficateBackController : BaseController
    {
        /// <summary>
        /// Every action in this class calls this instance, which the field initializer creates once
        /// per controller instance.
        /// </summary>
        private GiftCertficateBackAppService giftAppService = new GiftCertficateBackAppService();

        /// <summary>
        /// The base class gets a separate service object, so fields set on giftAppService are not
        /// set on the base's instance.
        /// </summary>
        public GiftCertficateBackController() : base(new GiftCertficateBackAppService())
        {

        }

        /// <summary>
        /// 没有缴费码的查询
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpGet, HttpPost]
        public ResponseModel QuerySaleGiftCerficate([FromBody]JObject data)
        {
            // Created before the try but returned only when something throws; on success the
            // service's own ResponseModel goes back unchanged.
            ResponseModel state = new ResponseModel();
            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return giftAppService.QuerySaleGiftCerficate(dic, CurrentOperId, CurrentBranchNo);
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
        [HttpGet, HttpPost]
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

        /// <summary>
        /// GET is accepted alongside POST, and a GET usually has no body, so data may be null; what
        /// happens then depends on CreateDic and the service.
        /// </summary>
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
        /// <summary>
        /// 保存储值卡退货销售
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpGet, HttpPost]
        public ResponseModel SaveGiftCertBack([FromBody]JObject data)
        {
            ResponseModel state = new ResponseModel();
            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                // The branch is written to the service field before the save call, so the service
                // has it both here and as an argument; after the call would be too late for the
                // save.
                giftAppService._currentBranchNo = CurrentBranchNo;
                return giftAppService.SaveGiftCertBack(dic, CurrentOperId, CurrentBranchNo);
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
