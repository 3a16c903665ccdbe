namespace BRARENEX.Web
{
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;

    /// <summary>
    /// The application class that Global.asax inherits: registers the routes and the view engine
    /// that finds the precompiled views.
    /// </summary>
    public class global_asax : HttpApplication
    {
        protected void Application_Start()
        {
            RegisterRoutes(RouteTable.Routes);
            RegisterViewEngines(ViewEngines.Engines);
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Plan", action = "AddPlan", id = UrlParameter.Optional },
                new[] { "HC.Web.Controllers" });
        }

        public static void RegisterViewEngines(ViewEngineCollection engines)
        {
            engines.Clear();
            engines.Add(new PrecompiledViewEngine());
        }
    }
}
