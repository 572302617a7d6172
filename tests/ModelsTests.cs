namespace FriendIn_WEBAPI_FYPProject.Tests
{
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
            var user = new User { Id = 1, Name = "Ann" };
            var message = new Message { Id = 2, Text = "hi", User = user };
            var notification = new MessageNotification { Id = 3, Message = message, User = user };
            message.MessageNotifications.Add(notification);
            user.Messages.Add(message);
            user.MessageNotifications.Add(notification);

            var userJson = JObject.Parse(JsonConvert.SerializeObject(user));
            Assert.Equal("Id Name Username Facebook_Id Gender Location Birthday Created_At",
                string.Join(" ", userJson.Properties().Select(p => p.Name)));
            var messageJson = JObject.Parse(JsonConvert.SerializeObject(message));
            Assert.True(JToken.DeepEquals(userJson, messageJson["User"]));
            Assert.Null(messageJson["MessageNotifications"]);
            var notificationJson = JObject.Parse(JsonConvert.SerializeObject(notification));
            Assert.Equal("hi", (string)notificationJson["Message"]["Text"]);
            Assert.Null(notificationJson["User"]);
        }

        [Fact]
        public void CustomUser_ReadsUserAndFbIds()
        {
            var body = JsonConvert.DeserializeObject<CustomUser>("{\"user\":{\"Name\":\"Ann\"},\"fb_ids\":[\"7\",\"8\"]}");
            Assert.Equal("Ann", body.user.Name);
            Assert.Equal(new[] { "7", "8" }, body.fb_ids);
            Assert.Null(JsonConvert.DeserializeObject<CustomUser>("{\"user\":{}}").fb_ids);
        }
    }
}
