/*
 * Resolves views to Razor page classes compiled into this assembly instead of to .cshtml files on
 * disk. Find builds the class name from the route's controller and the view name. PrecompiledView
 * then creates a new page instance on every render, wires it to the request's ViewContext and runs
 * it, under _ViewStart for full views and alone for partials.
 */
using System;
using System.IO;
using System.Web.Mvc;
using System.Web.WebPages;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Finds the views compiled into this assembly as ASP._Page_Views_{Controller}_{View}_cshtml and
    /// renders them as Razor views: a full view under _ViewStart and its layout, a partial one alone.
    /// </summary>
    public class PrecompiledViewEngine : IViewEngine
    {
        public ViewEngineResult FindView(ControllerContext controllerContext, string viewName, string masterName, bool useCache)
        {
            return Find(controllerContext, viewName, true);
        }

        public ViewEngineResult FindPartialView(ControllerContext controllerContext, string partialViewName, bool useCache)
        {
            return Find(controllerContext, partialViewName, false);
        }

        public void ReleaseView(ControllerContext controllerContext, IView view)
        {
        }

        private ViewEngineResult Find(ControllerContext controllerContext, string viewName, bool full)
        {
            var controller = controllerContext.RouteData.GetRequiredString("controller");
            // For controller "Vm" and view "VmGeneralProperties" this gives
            // ASP._Page_Views_Vm_VmGeneralProperties_cshtml; the lookup ignores case and returns
            // null rather than throwing.
            var typeName = "ASP._Page_Views_" + controller + "_" + viewName + "_cshtml";
            var type = GetType().Assembly.GetType(typeName, false, true);
            // Returning the searched name lets MVC go on to the engines after this one, and lets
            // it list the name if none of them finds the view.
            if (type == null)
                return new ViewEngineResult(new[] { typeName });
            return new ViewEngineResult(new PrecompiledView(type, "~/Views/" + controller + "/" + viewName + ".cshtml", full), this);
        }

        private class PrecompiledView : IView
        {
            private readonly Type type;
            private readonly string virtualPath;
            private readonly bool full;

            public PrecompiledView(Type type, string virtualPath, bool full)
            {
                this.type = type;
                this.virtualPath = virtualPath;
                this.full = full;
            }

            public void Render(ViewContext viewContext, TextWriter writer)
            {
                var page = (WebViewPage)Activator.CreateInstance(type);
                page.VirtualPath = virtualPath;
                page.ViewContext = viewContext;
                page.ViewData = viewContext.ViewData;
                page.InitHelpers();
                // The start page is found from the page's virtual path, so VirtualPath must be set
                // first; passing null skips _ViewStart and with it the layout.
                var startPage = full ? StartPage.GetStartPage(page, "_ViewStart", new[] { "cshtml" }) : null;
                page.ExecutePageHierarchy(new WebPageContext(viewContext.HttpContext, null, null), writer, startPage);
            }
        }
    }
}
