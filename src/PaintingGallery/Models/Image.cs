/*
 * Plain mutable record of a painting's details; the price is a string, so no numeric checks apply.
 */
namespace PaintingGallery.Models
{
    public class Image
    {
        public int Id { get; set; }
        public string PName { get; set; }
        public string PDescription { get; set; }
        public string PUrl { get; set; }
        public string PPrice { get; set; }
        public int Uid { get; set; }
    }
}
