/*
 * Configures routing and controller construction at start-up. Paths without a controller or action
 * go to LogIn/logstart. The resolver builds each controller with a new homeImages and returns null
 * for other types, so MVC falls back to its default creation for them.
 */
using System;
using System.Web.Mvc;
using System.Web.Routing;
using ClickInFinal.Models;

namespace ClickInFinal
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "LogIn", action = "logstart", id = UrlParameter.Optional });

            // Every controller takes the repository in its constructor.
            DependencyResolver.SetResolver(
                t => typeof(Controller).IsAssignableFrom(t) ? Activator.CreateInstance(t, new homeImages()) : null,
                t => new object[0]);
        }
    }
}
