/*
 * Signs users in. Sign first compares the t1 and t2 form fields with the AdminUser and
 * AdminPassword app settings and, on a match, sets Session["Admin"] for AdminController. Otherwise
 * it looks up a user whose username and password both match and stores that username in
 * Session["Key"], which UserHome and AddGallery read back.
 */
using PaintingGallery.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Web.Security;

namespace PaintingGallery.Controllers
{
    public class SignInController : Controller
    {
        // GET: SignIn
        Database1Entities1 db;

        public SignInController()
        {
            db = new Database1Entities1();
        }
        public ActionResult Index()
        {
            
            return View();
        }

        [HttpPost]
        public ActionResult Sign()
        {
            string u = Request["t1"];
            string p = Request["t2"];
            try
            {
                if(u==WebConfigurationManager.AppSettings["AdminUser"] && p==WebConfigurationManager.AppSettings["AdminPassword"])
                {
                    Session["Admin"] = u;
                    return RedirectToAction("Index", "Admin");
                }
                // First throws when nothing matches, and the catch turns that into the Failed
                // page.
                User obj = db.Users.Where(x => x.Username.Equals(u) && x.Password.Equals(p)).First();
                Session["Key"] = obj.Username;
               
                return RedirectToAction("Index", "UserHome");
            }
            catch(Exception)
            {
                return RedirectToAction("Failed");
            }
            
        }

        public ActionResult Failed()
        {
            return View();
        }
	}
}
