/*
 * Member area for a signed-in user. Index, Profile and the POST ProfileUpdate each read the
 * username stored in Session["Key"] at sign-in and load that User again. When the session holds
 * nothing or the user no longer exists, First throws, and the catch clears the session and
 * redirects to the home page.
 */
using PaintingGallery.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace PaintingGallery.Controllers
{
    public class UserHomeController : Controller
    {

        Database1Entities1 db;
        public UserHomeController()
        {
            db = new Database1Entities1();
        }

        // GET: UserHome
        public ActionResult Index()
        {
            User obj;
            try
            {
                string username = (string)Session["Key"];
                obj = db.Users.Where(x => x.Username.Equals(username)).First();
               
                // Only the first name is handed to the view, through ViewBag.name.
                ViewBag.name = obj.FirstName;

            }
            catch
            {
                Session.Clear();
                return RedirectToAction("Index", "Home");
            }


           
            return View();
        }

        public ActionResult SignOut()
        {
            Session.Clear();
            return RedirectToAction("Index","Home");
        }

        public ActionResult Profile()
        {
            User obj;
            try
            {
                string username = (string)Session["Key"];
                obj = db.Users.Where(x => x.Username.Equals(username)).First();

            }
            catch
            {
                Session.Clear();
                return RedirectToAction("Index", "Home");
            }

            return View(obj);
        }

        public ActionResult ProfileUpdate()
        {
            return View();
        }

        [HttpPost]
        public ActionResult ProfileUpdate(User u)
        {
            User obj;
            try
            {
                string username = (string)Session["Key"];
                obj = db.Users.Where(x => x.Username.Equals(username)).First();
            }
            catch
            {
                Session.Clear();
                return RedirectToAction("Index", "Home");
            }

            // Only FirstName and Password are taken from the posted model, and the username from
            // the session decides which row changes.
            obj.FirstName = u.FirstName;
            obj.Password = u.Password;
            db.SaveChanges();
            return RedirectToAction("Profile");
        }

    }
}
