/*
 * Registers new users and answers username availability checks. Both rely on First throwing when
 * no user has the name: a taken name is found in the try block, and a free one is handled in the
 * catch.
 */
using PaintingGallery.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace PaintingGallery.Controllers
{
    public class SignUpController : Controller
    {
       Database1Entities1 db;

        public SignUpController()
        {
           db = new Database1Entities1();
        }

        // GET: SignUp
        public ActionResult Index()
        {
            return View();
        }

        [HttpPost]
        public ActionResult Sign(User obj)
        {
            try
            {
                User user = db.Users.Where(x => x.Username.Equals(obj.Username)).First();
                if (user != null)
                {
                    return RedirectToAction("Failed");
                }
            }
            catch
            {
               
                // A free name is saved only when first name, username and password were all
                // posted; if any is missing, the request goes to Failed.
                if(obj.FirstName != null && obj.Username!=null && obj.Password != null)
                {
                    db.Users.Add(obj);
                    db.SaveChanges();
                    return RedirectToAction("Success");
                }
              
                return RedirectToAction("Failed");
            }

            return RedirectToAction("Failed");
        }

        public ActionResult Success()
        {
            return View();
        }



        public ActionResult Failed()
        {
            return View();
        }

        /// <summary>
        /// Returns a plain string for the signup page. An empty or null input and a taken name both
        /// give "Not Available"; a name with no match makes First throw, and the catch gives
        /// "Available".
        /// </summary>
        [AllowAnonymous]
        public String CheckUserName(string input)
        {
            
            bool flag = false;
            if (input == null || input == string.Empty)
            {
                return "Not Available";
            }
                       
            try
            {
                
                User u = db.Users.Where(x => x.Username.Equals(input)).First();
                if (u != null)
                {
                    flag = true;

                }
                    
                   
                if (flag)
                    return "Not Available";
            }
            catch
            {
                if(!flag)
                return "Available";
            }

            return " ";
        }
    }
}
