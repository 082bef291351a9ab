/*
 * Sends a JSON body with the PATCH method by building the request by hand and passing it to
 * SendAsync.
 */
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading.Tasks;

namespace CydeTo.Helper
{
    public static class HttpClientExtension
    {
        /// <summary>
        /// Sends value as JSON with the PATCH method.
        /// </summary>
        public static Task<HttpResponseMessage> PatchAsJsonAsync<T>(this HttpClient client, string requestUri, T value)
        {
            // requestUri is used as given, so a relative path is resolved against the client's
            // BaseAddress.
            var request = new HttpRequestMessage(new HttpMethod("PATCH"), requestUri)
            {
                Content = new ObjectContent<T>(value, new JsonMediaTypeFormatter())
            };
            // Returns the response without checking its status, so callers must check it
            // themselves.
            return client.SendAsync(request);
        }
    }
}
