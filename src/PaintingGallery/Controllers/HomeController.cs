/*
 * Serves the public landing, about and contact pages; About and Contact only add a one-line
 * message to ViewBag for their views.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace PaintingGallery.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult About()
        {
            ViewBag.Message = "Developed by : RALREBEX";

            return View();
        }

        public ActionResult Contact()
        {
            ViewBag.Message = "Online Painting Gallery";

            return View();
        }
    }
}
