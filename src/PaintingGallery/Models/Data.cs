/*
 * Pairs a painting with its owning user as one view model for ImageView.
 */
using System.Web;

namespace PaintingGallery.Models
{
    public class Data
    {
        public User User { get; set; }
        public Image Image { get; set; }
    }
}
