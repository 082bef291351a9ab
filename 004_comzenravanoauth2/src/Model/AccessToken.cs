/*
 * Holds a token response: access token, token type, expires_in lifetime and refresh token.
 */
namespace com.zenravan.oauth2.Model
{
    public class AccessToken
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
        public string refresh_token { get; set; }
    }
}
