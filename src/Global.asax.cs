/*
 * Registers the precompiled view engine ahead of MVC's own, then maps signin/{userId} for numeric
 * ids before the default controller/action/id route, whose id may be omitted but otherwise must be
 * digits.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Common;

namespace ASP
{
    public class global_asax : HttpApplication
    {
        protected void Application_Start()
        {
            ViewEngines.Engines.Insert(0, new PrecompiledViewEngine());
            RouteTable.Routes.MapRoute("SignIn", "signin/{userId}", new { controller = "SignIn", action = "Index" }, new { userId = @"\d+" });
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { action = "Index", id = UrlParameter.Optional }, new { id = @"\d*" });
        }
    }
}
