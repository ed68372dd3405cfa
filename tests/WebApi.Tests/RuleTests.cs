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
    }
}
