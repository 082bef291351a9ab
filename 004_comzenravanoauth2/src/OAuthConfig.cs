/*
 * Connection settings for the OAuth service: base address, client credentials and an admin login.
 * Two static presets build a new instance on each call.
 */
using System.Configuration;

namespace com.zenravan.oauth2
{
    public class OAuthConfig
    {
        /// <summary>
        /// The base address in these presets has no trailing slash; the setting "ucenter" replaces it.
        /// </summary>
        public string baseUri { get; set; }

        public string client_id { get; set; }

        public string client_secret { get; set; }

        public string adminUserName { get; set; }

        public string adminPasswd { get; set; }

        /// <summary>
        /// The base address comes from the app setting "ucenter" when it is present, otherwise from
        /// the fixed fallback. The two presets differ only in adminUserName.
        /// </summary>
        public static OAuthConfig CCProd()
        {
            return new OAuthConfig()
            {
                baseUri = ConfigurationManager.AppSettings["ucenter"] ?? "https://ucenter.example",
                client_id = "YOUR_CLIENT_ID",
                client_secret = "YOUR_CLIENT_SECRET",
                adminUserName = "admin.user",
                adminPasswd = "YOUR_ADMIN_PASSWORD",
            };
        }

        public static OAuthConfig ZenravanPark()
        {
            return new OAuthConfig()
            {
                baseUri = ConfigurationManager.AppSettings["ucenter"] ?? "https://ucenter.example",
                client_id = "YOUR_CLIENT_ID",
                client_secret = "YOUR_CLIENT_SECRET",
                adminUserName = "admin@mail.example",
                adminPasswd = "YOUR_ADMIN_PASSWORD",
            };
        }
    }
}
