/*
 * Registers, at application start, a single route that maps two-segment URLs to a controller and
 * action.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace WebApplication1
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            // Missing segments take the defaults, so /Foo resolves to Foo/Index and an empty path
            // to EmisTools/Index.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}",
                new { controller = "EmisTools", action = "Index" });
        }
    }
}
