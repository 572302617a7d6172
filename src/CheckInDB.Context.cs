/*
 * Entity Framework context for an existing database, built from the connection string named
 * CheckInDBEntities and exposing six tables as DbSets.
 */
namespace FriendIn_WEBAPI_FYPProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class CheckInDBEntities : DbContext
    {
        public CheckInDBEntities()
            : base("name=CheckInDBEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Blocks Code First model building, so the model must come from the database-first
            // mapping.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<CheckIn_Notification> CheckIn_Notification { get; set; }
        public DbSet<CheckIn> CheckIns { get; set; }
        public DbSet<Follower> Followers { get; set; }
        public DbSet<MessageNotification> MessageNotifications { get; set; }
        public DbSet<Message> Messages { get; set; }
        public DbSet<User> Users { get; set; }
    }
}
