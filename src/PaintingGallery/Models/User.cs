/*
 * Plain mutable record holding a user's id, first name, username and password, with no behaviour.
 */
namespace PaintingGallery.Models
{
    public class User
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
