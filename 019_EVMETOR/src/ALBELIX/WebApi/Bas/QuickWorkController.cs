/*
 * Lets the current operator read, save, delete and rename workbench items through POST actions
 * backed by a quick-work service. Save, delete and rename turn the body into a dictionary and pass
 * it with the operator id; the read ignores the body. No action catches exceptions, so a failure
 * goes to the Web API pipeline instead of becoming a result with State false.
 */
using EVMETOR.ALBELIX.Application.Bas;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Results;
using EVMETOR.ALBELIX.Application;
using Newtonsoft.Json.Linq;

namespace EVMETOR.ALBELIX.WebApi.Bas
{
    public class QuickWorkController : BaseController
    {

        QuickWorkAppService quickWorkAppService = new QuickWorkAppService();

        public QuickWorkController() : base(new QuickWorkAppService())
        {

        }
        IResult ir = new IResult();

        [HttpPost]
        public IResult GetWorkbenchItem([FromBody] JObject data)
        {
            // The body is ignored; items are selected by the current operator id alone.
            IResult result = quickWorkAppService.GetWorkbenchItem(CurrentOperId);

            return result;
        }

        [HttpPost]
        public IResult SaveWorkbenchItem([FromBody] JObject data)
        {
            // The whole body goes to CreateDic, and the service picks which entries it needs.
            Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);

            IResult result = quickWorkAppService.SaveWorkbenchItem(dic, CurrentOperId);

            return result;
        }

        [HttpPost]
        public IResult DelWorkbenchItem([FromBody] JObject data)
        {
            Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);

            IResult result = quickWorkAppService.DelWorkbenchItem(dic, CurrentOperId);

            return result;
        }

        [HttpPost]
        public IResult UpdateWorkbenchItemName([FromBody] JObject data)
        {
            Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);

            IResult result = quickWorkAppService.UpdateWorkbenchItemName(dic, CurrentOperId);

            return result;

        }


    }
}
