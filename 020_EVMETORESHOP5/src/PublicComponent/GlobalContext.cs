using System.Web;

namespace EVMETOR.ESHOP5.PublicComponent
{
    /// <summary>
    /// 当前请求所属会话的登录信息
    /// </summary>
    public static class GlobalContext
    {
        private const string SessionKey = "EVMETOR_GVAR";

        public static GlobalVar Gvar
        {
            get
            {
                HttpContext ctx = HttpContext.Current;
                return ctx == null || ctx.Session == null ? null : ctx.Session[SessionKey] as GlobalVar;
            }
        }

        public static void SetContext(GlobalVar gvar)
        {
            HttpContext.Current.Session[SessionKey] = gvar;
        }

        public static void RemoveContext()
        {
            HttpContext.Current.Session.Remove(SessionKey);
        }
    }
}
