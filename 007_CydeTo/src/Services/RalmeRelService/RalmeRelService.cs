/*
 * Fetches a server's registration record from a GraphQL endpoint by domain id. The constructor
 * sets the base address from the "ralmerel" setting. GetReisterDataByDominId builds a query whose
 * selected fields are the property names of RegisterData and posts it with the access token in the
 * query string. It then unwraps the Result/Data envelope: a non-success HTTP status throws from
 * EnsureSuccessStatusCode, and a nonzero code becomes an exception carrying the server's message.
 */
using CydeTo.DataTools;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading.Tasks;

namespace CydeTo.Services.RalmeRelService
{
    public class RalmeRelService
    {
        private string _baseUrl = "http://api.t.ralmerel.example/";

        public RalmeRelService()
        {
            // The field initializer's address is always overwritten here, so only the configured
            // value or the fallback passed as the second argument is used.
            _baseUrl = Config.Config.Setting("ralmerel", "http://api.ralmerel.example/");
        }
        /// <summary>
        /// 根据domain_id获取服务器注册信息
        /// </summary>
        /// <param name="accessToken">服务器令牌</param>
        /// <param name="dominId">domain_id</param>
        /// <returns>服务器注册信息</returns>
        public async Task<RegisterData> GetReisterDataByDominId(string accessToken, string dominId)
        {
            string register_type = "2";
            // Values are concatenated unquoted into the argument list, e.g. dominId "15" gives
            // register(domain_id:15,register_type:2) { ...fields }.
            string graph = "query fetchRegister {  register(domain_id:" + dominId + ",register_type:"
                +register_type+ ") { " + GetRegisterColumns() + "}}";
            var graphPost = new
            {
                query = graph
            };
            using (var client = MyHttpClient.GetHttpClient(_baseUrl))
            {
                var response = await client.PostAsJsonAsync($"graphql?access_token={accessToken}", graphPost);
                response.EnsureSuccessStatusCode();
                var result = await response.Content.ReadAsAsync<Result>();
                // Only code 0 counts as success; any other code throws with the server's message
                // even if the HTTP status was OK.
                if (result.code != 0)
                {
                    throw new Exception(result.message);
                }
                return result.data.register;
            }
        }

        private string GetRegisterColumns()
        {
            var regiser = typeof(RegisterData);

            // Every public property of RegisterData becomes a requested field, so adding a
            // property there changes the query, and its name must match a field the server knows.
            var plist = regiser.GetProperties().Select(x => x.Name);
            return string.Join(" ", plist);
        }

        /// <summary>
        /// Mirrors the response JSON {data:{register:...}, message, code}; the lower-case property
        /// names match its keys.
        /// </summary>
        private class Result
        {
            public Data data { get; set; }
            public string message { get; set; }
            public int code { get; set; }
        }
        private class Data
        {
            public RegisterData register { get; set; }
        }
    }
}
