/*
 * Answers a POSTed search with an HTML fragment wrapped in JSON. Searching keeps only images whose
 * PName equals key exactly, and for each one it emits a clickable image inside a form that posts
 * to /ImageView/Index/{id}, followed by the encoded name as a heading.
 */
using PaintingGallery.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace PaintingGallery.Controllers
{
    public class SearchController : Controller
    {
        //
        // GET: /Search/

        public ActionResult Index()
        {
            return View();
        }

        [HttpPost]
        public JsonResult Searching(string key)
        {
            Database1Entities1 db = new Database1Entities1();

           List<Image> images= db.Images.Where(x => x.PName.Equals(key)).ToList();
            string html = "";
            foreach(Image I in images)
            {
                html += "<form method='post' action='/ImageView/Index/"+ I.Id +"'> <input type='image' src='" + HttpUtility.HtmlEncode(I.PUrl) + "' class='img1' /> </form>";
                html+="<h3>  "+HttpUtility.HtmlEncode(I.PName)+"</h3>";
            }
            return Json(html, JsonRequestBehavior.DenyGet);

        }


    }
}
