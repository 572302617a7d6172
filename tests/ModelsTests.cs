/*
 * Tests how the models serialise to and from JSON and how the context behaves. The context tests
 * delete CheckInDB.db and rebuild it from CheckInDB.sql. They then save through one context and
 * read back through a second. The last test shows the context needs a connection that carries its
 * mapping.
 */
namespace FriendIn_WEBAPI_FYPProject.Tests
{
    using System.Configuration;
    using System.Data.Entity.Infrastructure;
    using System.IO;
    using System.Linq;
    using FriendIn_WEBAPI_FYPProject.Models;
    using FriendIn_WEBAPI_FYPProject.Models.ViewModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Xunit;

    public class ModelsTests
    {
        [Fact]
        public void Entities_SerialiseAsTheAttributesSay()
        {
            var user = new User { Name = "Ann" };
            var message = new Message { Text = "hi", User = user };
            var userJson = JObject.FromObject(user);
            // This fixes both the names and the order of the user's JSON properties, and no
            // collection properties appear.
            Assert.Equal("Id Name Username Facebook_Id Gender Location Birthday Created_At",
                string.Join(" ", userJson.Properties().Select(p => p.Name)));
            var messageJson = JObject.FromObject(message);
            // A message's nested user serialises the same as the standalone user.
            Assert.True(JToken.DeepEquals(userJson, messageJson["User"]));
            // The message's notification collection is left out of its JSON.
            Assert.Null(messageJson["MessageNotifications"]);
            var notificationJson = JObject.FromObject(new MessageNotification { Message = message, User = user });
            Assert.Equal("hi", (string)notificationJson["Message"]["Text"]);
            // A notification's JSON keeps its message but leaves out its user.
            Assert.Null(notificationJson["User"]);
        }

        [Fact]
        public void CustomUser_ReadsUserAndFbIds()
        {
            var body = JsonConvert.DeserializeObject<CustomUser>("{\"user\":{\"Name\":\"Ann\"},\"fb_ids\":[\"7\",\"8\"]}");
            Assert.Equal("Ann", body.user.Name);
            Assert.Equal(new[] { "7", "8" }, body.fb_ids);
            // A body with no fb_ids gives null, not an empty array.
            Assert.Null(JsonConvert.DeserializeObject<CustomUser>("{\"user\":{}}").fb_ids);
        }

        [Fact]
        public void Context_SavesAndReadsThroughTheNavigationProperties()
        {
            // File.Delete does not throw on a missing file, so the first run also starts with no
            // database.
            File.Delete("CheckInDB.db");
            using (var db = new CheckInDBEntities())
            {
                // The tables come from the SQL script, because the context does not create a
                // schema from its model.
                db.Database.ExecuteSqlCommand(File.ReadAllText("CheckInDB.sql"));
                var user = db.Users.Add(new User { Name = "Ann", CheckIns = { new CheckIn() }, Followers = { new Follower() }, CheckIn_Notification = { new CheckIn_Notification() } });
                var message = db.Messages.Add(new Message { Text = "hi", User = user });
                db.MessageNotifications.Add(new MessageNotification { From = 2, User = user, Message = message });
                db.SaveChanges();
            }
            // A second context makes the reads come from the database and not from objects the
            // first context still tracks.
            using (var db = new CheckInDBEntities())
            {
                var message = db.Messages.Single();
                var user = message.User;
                var notification = user.MessageNotifications.Single();
                Assert.Equal("Ann", user.Name);
                // Same holds because one context returns a single instance for each key.
                Assert.Same(message, user.Messages.Single());
                Assert.Equal(new[] { 1, 1, 1 }, new[] { user.CheckIns.Count, user.Followers.Count, user.CheckIn_Notification.Count });
                Assert.Same(message, notification.Message);
                Assert.Same(notification, message.MessageNotifications.Single());
            }
        }

        [Fact]
        public void Context_RefusesAConnectionWithNoMapping()
        {
            new CheckInDBEntities().Dispose(); // loads CheckInDBConfiguration, as a program's first context does
            // The provider here is plain SQLite, with no entity connection metadata pointing at
            // the model files.
            var config = new ConnectionStringSettingsCollection { new ConnectionStringSettings("CheckInDBEntities", "data source=:memory:", "System.Data.SQLite") };
            using (var db = (CheckInDBEntities)new DbContextInfo(typeof(CheckInDBEntities), config).CreateInstance())
            {
                // With no mapping, the first query makes the context throw rather than build a
                // model by convention.
                Assert.Throws<UnintentionalCodeFirstException>(() => db.Users.Count());
            }
        }
    }
}
