/*
 * Runs once when the application starts, applying Web API settings, global MVC filters and a
 * default MVC route.
 */
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace EntitySampleSumming
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            // Mapped last, so any routes registered above are tried before it; an empty path
            // resolves to Home/Index.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
