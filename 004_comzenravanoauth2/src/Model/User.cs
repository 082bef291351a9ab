/*
 * User record with username, email, phone and a string-keyed map of titled detail values, plus a
 * date struct that holds a DateTime and timezone strings.
 */
using System;
using System.Collections.Generic;

namespace com.zenravan.oauth2.Model
{
    public class UserDetail {
        public string title { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// Because this is a struct, an unset instance has date equal to DateTime.MinValue and null
    /// strings.
    /// </summary>
    public struct DateStruct {
        public DateTime date { get; set; }
        public string timezone_type { get; set; }
        public string timezone { get; set; }
    }

    public class User
    {
        public int user_id { get; set; }
        public string username { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public Dictionary<string, UserDetail> details { get; set; }
    }
}
