/*
 * Lists every stored painting: Index and FancyIndex both load all Image rows and pass the same
 * list to two different views.
 */
using PaintingGallery.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace PaintingGallery.Controllers
{
    public class WorldGalleryController : Controller
    {
       Database1Entities1 db;
        public WorldGalleryController()
        {
            db = new Database1Entities1();
        }

        // GET: WorldGallery
        public ActionResult Index()
        {
            return View(db.Images.ToList());

        }

        public ActionResult FancyIndex()
        {
            return View(db.Images.ToList());
        }
    }
}
