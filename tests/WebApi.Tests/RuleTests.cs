using Newtonsoft.Json.Linq;
using Xunit;

namespace WebApi.Tests
{
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<WebApiSite> { }

    /// <summary>The rules the ALBELIX jobs rest on.</summary>
    [Collection("site")]
    public class RuleTests
    {
        private readonly WebApiSite _site;
        public RuleTests(WebApiSite site) { _site = site; }

        [Fact]
        public void ActionWithoutSessionIsRefused()
        {
            Assert.StartsWith("401 ", _site.Send("POST", "api/BakCommon/GetBranchInfo", "{}"));
        }

        [Fact]
        public void BadRequestAnswersAnError()
        {
            JObject r = _site.Post("api/Bsp/DeleteScreenGoods", new { bsp_id = "" });
            Assert.False((bool)r["State"]);
            Assert.Equal("参数缺失：bsp_id", (string)r["Msg"]);
            Assert.Equal("传入参数异常：门店编码为空", (string)_site.Post("api/BranchAPI/SaveOutItemData", new { order_no = "O1", show_no = "1", status = 1 })["Msg"]);
        }
    }
}
