namespace ASP {
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;
    using Tickets;

    /// <summary>
    /// The application class. The compiled pages cast the running application to it.
    /// </summary>
    public class global_asax : HttpApplication {

        protected void Application_Start() {
            AreaRegistration.RegisterAllAreas();

            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            RouteTable.Routes.MapRoute(
                "Default",
                "{controller}/{action}/{id}",
                new { id = UrlParameter.Optional });

            ViewEngines.Engines.Clear();
            ViewEngines.Engines.Add(new CompiledRazorViewEngine());
        }
    }
}
