using PaintingGallery.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace PaintingGallery.Controllers
{
    public class AdminController : Controller
    {
        // GET: Admin
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult Signout()
        {
            return RedirectToActionPermanent("Index","Home");
        }
        public ActionResult ViewAllUsers()
        {
           
            return View();
        }
        public ActionResult UpdateUser()
        {
            return View();
        }
        public ActionResult DeleteUser()
        {
            User obj = new User();
            return View(obj);
        }
    }
}
