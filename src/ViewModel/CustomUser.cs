/*
 * View model pairing a User with a list of Facebook id strings.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace FriendIn_WEBAPI_FYPProject.Models.ViewModel
{
    public class CustomUser
    {
        public User user { get; set; }
        public List<String> fb_ids { get; set; }
    }
}
