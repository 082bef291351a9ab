/*
 * Holds the service's reply envelope, which ReadResponse reads, and the grant types sent to the
 * token endpoint.
 */
namespace com.zenravan.oauth2
{
    internal class Response<T>
    {
        public int code { get; set; }
        public string message { get; set; }
        public T data { get; set; }
    }

    /// <summary>
    /// Member names become grant_type values through ToString(), so renaming a member changes the
    /// value sent.
    /// </summary>
    enum GrantType
    {
        authorization_code,
        password,
        assertion,
        refresh_token,
        client_credentials
    }
}
