using System.Net.Http;

namespace CydeTo.Extensions
{
    public static class HttpContentExtension
    {
        /// <summary>
        /// Throws when the status is not a success, with the server's answer in the message.
        /// </summary>
        public static void ReadAsAsyncWithEnsureSuccessStatusCode(this HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
                return;
            var body = response.Content == null ? string.Empty : response.Content.ReadAsStringAsync().Result;
            throw new HttpRequestException(string.Format("{0} {1}: {2}", (int)response.StatusCode, response.ReasonPhrase, body));
        }
    }
}
