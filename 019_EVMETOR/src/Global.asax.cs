using System;
using System.Threading;
using System.Web;
using System.Web.Http;
using System.Web.Http.WebHost;
using System.Web.Routing;
using System.Web.SessionState;
using EVMETOR.Food.Mobile.Middleware.Mapper;
using EVMETOR.Food.Mobile.Service;
using EVMETOR.Food.Mobile.Service.DataAccess;

namespace EVMETOR.WebApi
{
    /// <summary>
    /// The web application (site/Global.asax): registers the routes of both APIs and starts the
    /// Food service's background work.
    /// </summary>
    public class WebApiApplication : HttpApplication
    {
        private static Timer _orderCheck;

        protected void Application_Start()
        {
            GlobalConfiguration.Configure(config =>
            {
                config.MapHttpAttributeRoutes();
                // ALBELIX back-office API: api/{controller}/{action}, e.g. api/Bsp/GetScreenGoods. Its
                // controllers keep the login in the session (GlobalContext), so its handler asks for one.
                RouteTable.Routes.MapHttpRoute("AlbelixApi", "api/{controller}/{action}/{id}", new { id = RouteParameter.Optional }).RouteHandler = new SessionRouteHandler();
                // Food scan-to-order actions without a [Route], e.g. Dish/ShopDishes, Order/Confirm
                config.Routes.MapHttpRoute("FoodApi", "{controller}/{action}");
            });
            MapperConfig.Register();
            // Paid orders still waiting in the merchants' databases are checked with the payment gateway.
            EvmetorPayOrderUtility.InitCache();
            _orderCheck = new Timer(_ => EvmetorPayOrderUtility.DoOrderCheck(), null, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(5));
            OrderWebSocketHost.Open();
        }

        protected void Application_End()
        {
            if (_orderCheck != null)
                _orderCheck.Dispose();
            DatabaseInfoMgr.Manager.StopWatch();
        }

        private class SessionRouteHandler : IRouteHandler
        {
            public IHttpHandler GetHttpHandler(RequestContext requestContext) { return new SessionControllerHandler(requestContext.RouteData); }
        }

        private class SessionControllerHandler : HttpControllerHandler, IRequiresSessionState
        {
            public SessionControllerHandler(RouteData routeData) : base(routeData) { }
        }
    }
}
