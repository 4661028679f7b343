using System.Web;

namespace PaintingGallery.Models
{
    public class Data
    {
        public User obj { get; set; }
        public Image I { get; set; }
    }
}
