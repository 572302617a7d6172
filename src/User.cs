/*
 * Entity for one user row, holding profile fields as stored and five navigation collections to the
 * check-in, follower, message and notification tables.
 */
namespace FriendIn_WEBAPI_FYPProject.Models
{
    using System;
    using System.Collections.Generic;
    
    public class User
    {
        public User()
        {
            // Starting every collection as an empty HashSet lets code add related rows to a new
            // User without null checks.
            this.CheckIn_Notification = new HashSet<CheckIn_Notification>();
            this.CheckIns = new HashSet<CheckIn>();
            this.Followers = new HashSet<Follower>();
            this.MessageNotifications = new HashSet<MessageNotification>();
            this.Messages = new HashSet<Message>();
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Username { get; set; }
        public string Facebook_Id { get; set; }
        public string Gender { get; set; }
        public string Location { get; set; }
        public string Birthday { get; set; }
        public Nullable<System.DateTime> Created_At { get; set; }

        /// <summary>
        /// All five collections are hidden from JSON, so a serialized User holds only scalar
        /// fields, and entities that serialize their User, such as Message, cannot recurse back
        /// through it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual ICollection<CheckIn_Notification> CheckIn_Notification { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public virtual ICollection<CheckIn> CheckIns { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public virtual ICollection<Follower> Followers { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public virtual ICollection<MessageNotification> MessageNotifications { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public virtual ICollection<Message> Messages { get; set; }
    }
}
