/*
 * Check-in notification entity that carries only a key.
 */
namespace FriendIn_WEBAPI_FYPProject.Models
{
    public class CheckIn_Notification
    {
        public int Id { get; set; }
    }
}
