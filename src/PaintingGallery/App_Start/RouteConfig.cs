/*
 * Registers the app's only MVC route, which maps URL path segments to controller, action and an
 * optional id.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace PaintingGallery
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            // An empty path falls back to Home/Index, and the id segment may be left off.
            routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
