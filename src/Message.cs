/*
 * Entity for one message row, linked to its author through User_Id and to the notifications that
 * reference it.
 */
namespace FriendIn_WEBAPI_FYPProject.Models
{
    using System;
    using System.Collections.Generic;
    
    public class Message
    {
        public Message()
        {
            this.MessageNotifications = new HashSet<MessageNotification>();
        }
    
        public int Id { get; set; }
        public string Text { get; set; }
        public Nullable<System.DateTime> Created_At { get; set; }
        public int User_Id { get; set; }
        public string Type { get; set; }
        public string Url { get; set; }
    
        /// <summary>
        /// Skipped in JSON so a MessageNotification serializing its Message does not loop back into
        /// notifications.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual ICollection<MessageNotification> MessageNotifications { get; set; }
        public virtual User User { get; set; }
    }
}
