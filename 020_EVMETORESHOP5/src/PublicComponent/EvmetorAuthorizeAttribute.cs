using System.Web.Http;
using System.Web.Http.Controllers;

namespace EVMETOR.ESHOP5.PublicComponent
{
    /// <summary>
    /// 只允许已登录的会话访问（[AllowAnonymous] 的动作除外）
    /// </summary>
    public class EvmetorAuthorizeAttribute : AuthorizeAttribute
    {
        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            return GlobalContext.Gvar != null;
        }
    }
}
