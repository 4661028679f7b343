/*
 * Admin pages for listing, editing and deleting users. OnActionExecuting runs before every action
 * and redirects to the home page unless Session["Admin"] was set at sign-in, so no action here
 * needs its own check.
 */
using PaintingGallery.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace PaintingGallery.Controllers
{
    public class AdminController : Controller
    {
        Database1Entities1 db;
        public AdminController()
        {
            db = new Database1Entities1();
        }

        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (Session["Admin"] == null)
            {
                filterContext.Result = RedirectToAction("Index", "Home");
            }
        }

        // GET: Admin
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult Signout()
        {
            Session.Clear();
            return RedirectToAction("Index","Home");
        }
        public ActionResult ViewAllUsers()
        {
           
            return View(db.Users.ToList());
        }
        public ActionResult UpdateUser()
        {
            return View();
        }
        [HttpPost]
        public ActionResult UpdateUser(User obj)
        {
            // The user is found by the posted Username, and only FirstName and Password are copied
            // over; First throws when no user has that name.
            User u = db.Users.Where(x => x.Username.Equals(obj.Username)).First();
            u.FirstName = obj.FirstName;
            u.Password = obj.Password;
            db.SaveChanges();
            return RedirectToAction("ViewAllUsers");
        }
        public ActionResult DeleteUser()
        {
            User obj = new User();
            return View(obj);
        }
        [HttpPost]
        public ActionResult DeleteUser(User obj)
        {
            User u = db.Users.Where(x => x.Username.Equals(obj.Username)).First();
            // The user's Image rows are queued for removal along with the user, and the single
            // SaveChanges below commits both together.
            db.Images.RemoveRange(db.Images.Where(x => x.Uid == u.Id));
            db.Users.Remove(u);
            db.SaveChanges();
            return RedirectToAction("ViewAllUsers");
        }
    }
}
