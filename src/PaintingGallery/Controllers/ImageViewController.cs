/*
 * Shows one painting with its owner. Index accepts POST only; it loads the Image by id, then the
 * User whose Id equals the image's Uid, and passes both to the view in a Data model.
 */
using PaintingGallery.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace PaintingGallery.Controllers
{
    public class ImageViewController : Controller
    {

        Database1Entities1 db;
        public ImageViewController()
        {
            db = new Database1Entities1();
        }
        //
        // GET: /ImageView/
        [HttpPost]
        public ActionResult Index(int id)
        {
            var image = db.Images.Where(x => x.Id == id).First();
            User obj = db.Users.Where(x => x.Id == image.Uid).First();

            Data D = new Data();
            D.Image = image;
            D.User = obj;
            
            return View(D);
        }
	}
}
