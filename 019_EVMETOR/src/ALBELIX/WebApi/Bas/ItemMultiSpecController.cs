/*
 * Handles adding, listing, reading details of and deleting multi-spec definitions over POST. Each
 * action turns the JSON body into a dictionary with CreateDic and passes it to the spec service.
 * Only the add path also sends the current operator id. Any exception inside an action is caught
 * and returned as a result with State false and the exception message, so callers must check State
 * rather than the HTTP status.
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
    public class ItemMultiSpecController : BaseController
    {

        /// <summary>
        /// The actions use this field; the constructor passes a different instance to the base
        /// class.
        /// </summary>
        ItemMultiSpecAppService itemMultiSpecAppService = new ItemMultiSpecAppService();

        public ItemMultiSpecController() : base(new ItemMultiSpecAppService())
        {

        }

        [HttpPost]
        public IResult AddSpec([FromBody] JObject data)
        {
            IResult ir = new IResult();

            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                // AddSpec calls the service's SaveSpec, the only call in this controller that
                // records the operator.
                return itemMultiSpecAppService.SaveSpec(dic, CurrentOperId);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }


        [HttpPost]
        public IResult GetSpec([FromBody] JObject data)
        {
            IResult ir = new IResult();

            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                // GetSpec returns master records and GetSpecDetail returns detail records, each
                // filtered only by what the dictionary carries.
                return itemMultiSpecAppService.GetSpecMaster(dic);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }


        [HttpPost]
        public IResult GetSpecDetail([FromBody] JObject data)
        {

            IResult ir = new IResult();

            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return itemMultiSpecAppService.GetSpecDetail(dic);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        [HttpPost]
        public IResult Delete([FromBody] JObject data)
        {

            IResult ir = new IResult();

            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                // Deletion receives only the dictionary, with no operator or branch from the
                // session.
                return itemMultiSpecAppService.Delete(dic);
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
