/*
 * Serves stored-value gift card sales over Web API. It offers lookups (sales without a payment
 * code, card existence, pay modes, gift types, mobile payment errors) and a save of the sale.
 * Every action follows the same path: it turns the body with BakCommonController.CreateDic, calls
 * the matching GiftCertficateSaleAppService method with the current operator id and branch number,
 * and returns the service's ResponseModel. When either step throws, the action returns a
 * ResponseModel with StateCode false and the exception message. Only SaveGiftCertSale writes state
 * to the shared service field before calling it.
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
    /// 储值卡销售
    /// </summary>
    public class GiftCertficateSaleController : BaseController
    {

        /// <summary>
        /// This is the instance all actions use, and a new one exists for each controller instance.
        /// </summary>
        private GiftCertficateSaleAppService giftAppService = new GiftCertficateSaleAppService();

        /// <summary>
        /// The instance passed to the base constructor is a different object from giftAppService.
        /// </summary>
        public GiftCertficateSaleController() : base(new GiftCertficateSaleAppService())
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
            // The failure response is prepared up front and reached only from the catch block; its
            // other fields keep whatever defaults ResponseModel gives them.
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

        /// <summary>
        /// Both verbs map to this action. With GET and no body, data is null and CreateDic receives
        /// null.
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
        /// 保存储值卡销售
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost, HttpGet]
        public ResponseModel SaveGiftCertSale([FromBody]JObject data)
        {
            ResponseModel state = new ResponseModel();
            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                // This assignment must come before SaveGiftCertSale runs so the service's
                // _currentBranchNo holds the caller's branch during the save. It changes only this
                // controller's service instance.
                giftAppService._currentBranchNo = CurrentBranchNo;
                return giftAppService.SaveGiftCertSale(dic, CurrentOperId, CurrentBranchNo);
            }
            catch (Exception ex)
            {
                state.StateCode = false;
                state.Msg = ex.Message;
                return state;
            }
        }

        /// <summary>
        /// The request passes straight to the service's QueryMobliePayError. As with the other
        /// actions, a thrown exception is reported through StateCode false and its message rather
        /// than propagated.
        /// </summary>
        [HttpPost, HttpGet]
        public ResponseModel QueryMobliePayError([FromBody]JObject data)
        {
            ResponseModel state = new ResponseModel();
            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return giftAppService.QueryMobliePayError(dic, CurrentOperId, CurrentBranchNo);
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
