/*
 * Resolves Razor views to classes compiled into this assembly instead of to files on disk. The
 * engine's normal location search still runs, but a path counts as existing only when a class with
 * the matching name exists. Each path found becomes a PrecompiledView, which builds and runs that
 * page at render time.
 */
namespace BRARENEX.Web
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Web.Mvc;
    using System.Web.WebPages;

    /// <summary>
    /// Finds a view as the precompiled class named after its path (~/Views/Plan/AddPlan.cshtml is
    /// ASP._Page_Views_Plan_AddPlan_cshtml) and creates the page through the FastObjectFactory
    /// creator for that class where there is one.
    /// </summary>
    public class PrecompiledViewEngine : RazorViewEngine
    {
        private static Type TypeOf(string virtualPath)
        {
            // For example, ~/Views/Shared/EditorTemplates/Browse.cshtml becomes
            // ASP._Page_Views_Shared_EditorTemplates_Browse_cshtml; GetType returns null when no
            // such class exists.
            var name = "ASP._Page_" + virtualPath.TrimStart('~', '/').Replace('/', '_').Replace('.', '_');
            return typeof(PrecompiledViewEngine).Assembly.GetType(name);
        }

        protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
        {
            return TypeOf(virtualPath) != null;
        }

        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath)
        {
            return new PrecompiledView(viewPath);
        }

        protected override IView CreatePartialView(ControllerContext controllerContext, string partialPath)
        {
            return new PrecompiledView(partialPath);
        }

        private class PrecompiledView : IView
        {
            private readonly string virtualPath;

            public PrecompiledView(string virtualPath)
            {
                this.virtualPath = virtualPath;
            }

            public void Render(ViewContext viewContext, TextWriter writer)
            {
                var type = TypeOf(virtualPath);
                // The dot after ASP also becomes an underscore, so the method sought is
                // Create_ASP__Page_...; when no such method exists, the page is built by its
                // parameterless constructor.
                var creator = typeof(__ASP.FastObjectFactory_app_web_bpcrzxbt).GetMethod(
                    "Create_" + type.FullName.Replace('.', '_'), BindingFlags.NonPublic | BindingFlags.Static);
                var page = (WebViewPage)(creator != null ? creator.Invoke(null, null) : Activator.CreateInstance(type));
                page.VirtualPath = virtualPath;
                page.ViewContext = viewContext;
                page.ViewData = viewContext.ViewData;
                // Runs after ViewContext and ViewData are set, because the helpers are built from
                // them.
                page.InitHelpers();
                page.ExecutePageHierarchy(new WebPageContext(viewContext.HttpContext, null, null), writer, null);
            }
        }
    }
}
