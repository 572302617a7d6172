/*
 * Follower entity that carries only a key.
 */
namespace FriendIn_WEBAPI_FYPProject.Models
{
    public class Follower
    {
        public int Id { get; set; }
    }
}
