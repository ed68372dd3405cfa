/*
 * Web API endpoints for goods apply rules and their detail rows. Most actions turn the JSON body
 * into a key-to-JToken dictionary with BakCommonController.CreateDic. They pass it, with the
 * current operator id, to the matching GetGoodsApplyRuleService method and return its IResult as
 * is. GetGoodsRuleCanKu instead extracts one search string and passes no operator, and
 * DoActionCanKu returns an empty result. Caught exceptions become State false replies carrying the
 * message, so errors reach clients as an IResult body.
 */
using Newtonsoft.Json.Linq;
using EVMETOR.ALBELIX.Application;
using EVMETOR.ALBELIX.Application.DCM;
using EVMETOR.ALBELIX.WebApi.Bas;
using System;
using System.Collections.Generic;
using System.Web.Http;

namespace EVMETOR.ALBELIX.WebApi.DCM
{
    /// <summary>
    /// Inherits operator and branch values from the base constructor; the actions here use only
    /// CurrentOperId.
    /// </summary>
    public class GetGoodsApplyRuleController : EVMETOR.ALBELIX.WebApi.BaseController
    {
        /// <summary>
        /// Calls go through this instance, not through BaseAS. BaseAS is another
        /// GetGoodsApplyRuleService built for the base constructor, and LoadSystemSetting reads its
        /// formats from that one.
        /// </summary>
        GetGoodsApplyRuleService getGoodsApplyRuleService = new GetGoodsApplyRuleService();
        public GetGoodsApplyRuleController()
            : base(new GetGoodsApplyRuleService())
        {
        }


        /// <summary>
        /// 操作比价明细表
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult DoActionDetial([FromBody]JObject data)
        {
            IResult ir = new IResult();
            try
            {
                #region  参数获取
                //参数获取
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);

                #endregion
                // The whole dictionary is forwarded, so the service decides which keys are
                // required. CurrentOperId is null if no global context existed when the controller
                // was built.
                return getGoodsApplyRuleService.DoActionDetial(dic, CurrentOperId);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        /// <summary>
        /// 查询商品可出库数量
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult DoActionCanKu([FromBody]JObject data)
        {
            //废弃 暂且无效
            IResult ir = new IResult();
            // Returns a new IResult untouched, so the reply carries only IResult's default values.
            return ir;
        }


        /// <summary>
        /// 得到明细记录
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult GetGoodsRuleDetail([FromBody]JObject data)
        {
            IResult ir = new IResult();
            try
            {
                #region  参数获取
                //参数获取
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);

                #endregion
                return getGoodsApplyRuleService.GetGoodsRuleDetail(dic, CurrentOperId);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }


        /// <summary>
        /// 查找可出库的记录
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult GetGoodsRuleCanKu([FromBody]JObject data)
        {
            IResult ir = new IResult();
            try
            {
                #region  参数获取
                //参数获取
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);

                // searchStr falls back to an empty string when the key is absent; every other key
                // in the body is ignored.
                string searchStr = !dic.ContainsKey("searchStr") || dic["searchStr"] == null ? "" : dic["searchStr"].ToObject<string>();

                // Unlike the other actions, nothing about the logged-in operator is passed to the
                // service from here.
                return getGoodsApplyRuleService.GetGoodsRuleCanKu(searchStr);
                #endregion
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }



        /// <summary>
        /// 删除明细
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult DeleteDetial([FromBody]JObject data)
        {
            IResult ir = new IResult();
            try
            {
                #region  参数获取
                //参数获取
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);

                #endregion
                // Same forwarding as DoActionDetial: the service gets the body dictionary and the
                // operator id, and its IResult is returned unchanged.
                return getGoodsApplyRuleService.DeleteDetial(dic, CurrentOperId);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        /// <summary>
        /// 删除主表
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult DeleteMaster([FromBody]JObject data)
        {
            IResult ir = new IResult();
            try
            {
                #region  参数获取
                //参数获取
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);

                #endregion
                // Master deletion follows the same pattern. An exception from the service becomes
                // a State false reply with the exception message.
                return getGoodsApplyRuleService.DeleteMaster(dic, CurrentOperId);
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
