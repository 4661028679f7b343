/*
 * Handles a signed-in user's painting upload. Add finds the user from the username in
 * Session["Key"], checks the file with IsImage, saves it under /img with a timestamp prefix, and
 * adds an Image row that holds that path and the user's Id. A missing session or unknown user
 * clears the session and goes to the home page, while a rejected file or a failed save goes to
 * UserHome.
 */
using PaintingGallery.Models;
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace PaintingGallery.Controllers
{
    public class AddGalleryController : Controller
    {
        Database1Entities1 db;
        public AddGalleryController()
        {
            db=new Database1Entities1();
        }
        // GET: AddGallery
        public ActionResult Index()
        {
            
            return View();
        }

        public ActionResult Add(HttpPostedFileBase PUrl)
        {
            string username;
            User obj;
            try
            {
                username = (string)Session["Key"];
                obj = db.Users.Where(x => x.Username.Equals(username)).First();
            }
            catch
            {
                Session.Clear();
                return RedirectToAction("Index","Home");
            }

            if(PUrl!=null && IsImage(PUrl))
            {
                // GetFileName drops any directory part the client sent along with the file name.
                var fileName = Path.GetFileName(PUrl.FileName);
                // The day-month-year-hour-minute-second stamp is joined straight onto the name, so
                // two uploads of sunset.png only collide if they arrive in the same second.
                var stamp = DateTime.Now.ToString("dd-MM-yyyy-HH-mm-ss");
                var path = Server.MapPath("/img/" + stamp + fileName);
                PUrl.SaveAs(path);

              
                Image I = new Image();
               
               
                    I.PName = Request.Form["PaintingName"];
                    I.PDescription = Request.Form["Description"];
                    I.PUrl = "/img/" + stamp + fileName;
                    I.PPrice = Request.Form["Price"];
                    I.Uid = obj.Id;
                try
                {
                    db.Images.Add(I);
                    db.SaveChanges();

                }
                catch
                {
                    return RedirectToAction("Index","UserHome");
                }
                return View();
            }
            else
            {
                return RedirectToAction("Index","UserHome");
            }



        }

        public ActionResult Preview()
        {
            return RedirectToAction("Index", "UserHome");
        }

        private bool IsImage(HttpPostedFileBase file)
        {
            // Both the declared content type and the extension must pass, with case ignored:
            // photo.JPG sent as image/jpeg passes, but photo.bmp does not.
            if (!file.ContentType.Contains("image"))
            {
                return false;
            }

            string[] formats = new string[] { ".jpg", ".png", ".gif", ".jpeg" };
            return formats.Any(item => file.FileName.EndsWith(item, StringComparison.OrdinalIgnoreCase));
        }

    }
}
