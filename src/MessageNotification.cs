/*
 * Notification row tying a user (User_Id) to a message (Message_Id).
 */
namespace FriendIn_WEBAPI_FYPProject.Models
{
    using System;
    
    public class MessageNotification
    {
        public int Id { get; set; }
        public int From { get; set; }
        public Nullable<System.DateTime> Created_At { get; set; }
        public int User_Id { get; set; }
        public int Message_Id { get; set; }
    
        public virtual Message Message { get; set; }
        /// <summary>
        /// Left out of JSON, so a serialized notification carries its Message but not the
        /// recipient.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual User User { get; set; }
    }
}
