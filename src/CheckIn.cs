/*
 * Check-in entity that carries only a key.
 */
namespace FriendIn_WEBAPI_FYPProject.Models
{
    public class CheckIn
    {
        public int Id { get; set; }
    }
}
