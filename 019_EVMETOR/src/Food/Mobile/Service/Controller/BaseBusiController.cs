/*
 * Builds the per-request context that the derived controllers hand to their data-access classes.
 * Merchant, table, shop and client ids come from the query string, not from headers. The full
 * request URL and the request itself are stored alongside them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using EVMETOR.Food.Mobile.Middleware.Models;

namespace EVMETOR.Food.Mobile.Service.Controller
{
    public abstract class BaseBusiController : ApiController
    {
        #region Context
        public ContextModel GetHeaderContext(HttpRequestMessage request)
        {
            ContextModel context = new ContextModel();
            IEnumerable<KeyValuePair<string, string>> allParams = request.GetQueryNameValuePairs();
            // A missing key yields the default pair, whose Value is null, so the field stays null;
            // a repeated key keeps its first value.
            context.MerchantNo = allParams.Where(p => p.Key == "evmetor_mno").FirstOrDefault().Value;
            context.TableNo = allParams.Where(p => p.Key == "evmetor_tno").FirstOrDefault().Value;
            context.ShopNo = allParams.Where(p => p.Key == "evmetor_sno").FirstOrDefault().Value;
            context.UUID = allParams.Where(p => p.Key == "evmetor_uuid").FirstOrDefault().Value;
            context.NavigatorUrl = request.RequestUri.AbsoluteUri;
            context.Request = request;
            return context;
        }
        #endregion
    }
}
