/*
 * Wraps a JSON HTTP API used to log in, register an account, and list, bind and unbind agency
 * registrations for the configured register id. Authorization posts configured credentials and
 * stores the returned token in the static PHPAccessToken, which GetHttpClient copies into a Bearer
 * header on each new client, so calls made before a successful login send an empty token. The
 * public methods build string dictionaries or anonymous objects and pass them to the private
 * GetAsync, PostAsync or DeleteAsync helpers. ReadResponse then deserializes the body into the
 * nested response classes. Each request gets a fresh HttpClient with the same base address, JSON
 * Accept header and 20-second timeout.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using com.zenravan.oauth2.Extensions;
using Newtonsoft.Json;

namespace CydeTo.Helper
{
    /// <summary>
    /// The static fields are set once, when the class is first used. PhpApiWeb takes the opApiTest
    /// setting when cc_subversion is "test" and the opApi setting otherwise, so changing
    /// cc_subversion later has no effect. Program.CurrentUserEntity must already be set by then, or
    /// the type initializer throws.
    /// </summary>
    public class MobileAgenycHelper
    {
        /// <summary>
        /// php项目服务器地址
        /// </summary>
        public static string PhpApiWeb = Program.CurrentUserEntity.Parameters.cc_subversion == "test" ? Config.Config.Setting("opApiTest", "http://op-api-test.example") : Config.Config.Setting("opApi", "http://op-api.example");
        /// <summary>
        /// Shared by every instance and written only by Authorization. GetHttpClient reads it when
        /// each client is created, so a client built before login keeps the old value.
        /// </summary>
        public static string PHPAccessToken = "";

        //登录地址
        public static string LoginURL
        {
            get { return PhpApiWeb + "/api/login"; }
        }

        /// <summary>
        /// Token
        /// </summary>
        public class Token
        {
            public string token { get; set; }
        }


        /// <summary>
        /// Posts the configured phone and password as form fields and caches the token on success.
        /// The full result is returned either way, so callers can inspect code and message.
        /// </summary>
        public async Task<ResultJson<Token>> Authorization()
        {
            var param = new Dictionary<string, string>();
            param["phone"] = Config.Config.Setting("opApiPhone", "13800000000");
            param["password"] = Config.Config.Setting("opApiPassword", "YOUR_PASSWORD");
            var result = await PostAsync<ResultJson<Token>>(LoginURL, param);
            // The token is stored only when the response has data. A failed login leaves any
            // earlier token in place.
            if (result != null && result.data != null)
            {
                MobileAgenycHelper.PHPAccessToken = result.data.token;
            }
            return result;
        }

        /// <summary>
        /// 代理商数据
        /// </summary>
        public class RegisterData
        {
            public string phone { get; set; }
            public string password { get; set; }
            public string name { get; set; }
            public string platform_roles_id { get; set; }
            public string open_ways_id { get; set; }
            public string material_register_id { get; set; }
            public string factory_register_id { get; set; }
            public string agency_id { get; set; }
            public string register_at { get; set; }
            public string expire_at { get; set; }
            public string last_pay_at { get; set; }
            public int user_id { get; set; }
            public string updated_at { get; set; }
            public string created_at { get; set; }
            public int id { get; set; }
        }

        /// <summary>
        /// 代理商结果
        /// </summary>
        public class ResultJson<T>
        {
            /// <summary>
            /// 状态标识，0表示成功 ，1表示错误 -2：账户未绑定代理商或者代理商未获得授权
            /// </summary>
            public int code { get; set; }
            /// <summary>
            /// 错误提示
            /// </summary>
            public string message { get; set; }
            /// <summary>
            /// 代理商数据
            /// </summary>
            public T data { get; set; }
        }

        /// <summary>
        /// 注册代理商
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public async Task<ResultJson<RegisterData>> RegisterAccount(DataTools.UserData user)
        {
            var param = new Dictionary<string, string>();
            param["name"] = user.username;
            param["phone"] = user.phone;
            // When the stored password equals the fixed placeholder message, a fixed default
            // password is sent instead of that text.
            param["password"] = (user.password == "已绑定到用户中心,无法查看密码!") ? "123456" : user.password;
            // The account is tied to the register id from Config.Config.Instance. The role,
            // open-way and stopped fields are sent as fixed string values.
            param["factory_register_id"] = Config.Config.Instance.registerId.ToString();
            param["platform_roles_id"] = "1";
            param["open_ways_id"] = "5";
            param["is_stoped"] = "0";

            // The response body is deserialized whatever the HTTP status is. Callers must check
            // code rather than rely on an exception.
            var result = await this.PostAsync<ResultJson<RegisterData>>(PhpApiWeb + "/api/accounts", param);
            return result;
        }

        /// <summary>
        /// 绑定代理商
        /// </summary>
        /// <param name="account_id"></param>
        /// <param name="agency_id"></param>
        /// <param name="agency_name"></param>
        /// <param name="is_stoped"></param>
        /// <param name="agency_role_id"></param>
        public async Task<AccountRegister> BindAgency(int account_id, int agency_id, string agency_name, bool is_stoped, int agency_role_id)
        {
            // Any failure is turned into an AccountRegister with code 1 and the exception text as
            // message. This covers network errors, the 20-second timeout and unreadable JSON, so
            // this method does not throw for them.
            try
            {
                using (var httpClient = GetHttpClient())
                {
                    // The relative path starts with "/", so it resolves against the host root of
                    // BaseAddress, and any path segment in PhpApiWeb is dropped. For account_id 42
                    // the request is PATCH /api/account-agency-registers/42 with a JSON body.
                    var res = await httpClient.PatchAsJsonAsync("/api/account-agency-registers/" + account_id, new
                    {
                        agency_id = agency_id,
                        agency_name = agency_name,
                        is_stoped = is_stoped,
                        agency_role_id = agency_role_id
                    });
                    var ret = await res.Content.ReadAsAsync<AccountRegister>();
                    return ret;
                }
            }
            catch (Exception ex) { return new AccountRegister { code = 1, message = ex.Message }; }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        public async Task<string> DeleteAsync(string url)
        {
            // Unlike the generic helpers, this one throws HttpRequestException on a non-success
            // status through EnsureSuccessStatusCode. It returns the raw body text.
            using (var httpClient = GetHttpClient())
            {
                HttpResponseMessage response = await httpClient.DeleteAsync(url);
                response.EnsureSuccessStatusCode();
                string ret = await response.Content.ReadAsStringAsync();
                return ret;
            }
        }

        /// <summary>
        /// 获取代理商
        /// </summary>
        /// <returns></returns>
        public Task<Root> GetAgencyRegister()
        {
            // Lists registrations only for the configured register id. Paging is turned off so
            // that Root.data holds the whole list.
            var param = new Dictionary<string, string>();
            param["register_id"] = Config.Config.Instance.registerId.ToString();
            param["with_paginate"] = "0";
            return this.GetAsync<Root>(PhpApiWeb + "/api/account-agency-registers", param);
        }

        internal class Response<T>
        {
            public int code { get; set; }
            public string message { get; set; }
            public T data { get; set; }
        }

        /// <summary>
        /// 解绑代理商
        /// </summary>
        /// <param name="accountAgencyRegister"></param>
        public async Task DeleteAgencyRegister(int accountAgencyRegister)
        {
            var param = new Dictionary<string, string>();
            param["register_id"] = Config.Config.Instance.registerId.ToString();
            // The register id travels as a form body on the DELETE request, because the private
            // DeleteAsync puts its parameters in the content rather than the URL.
            var res = await this.DeleteAsync<Result>(PhpApiWeb + "/api/account-agency-registers/" + accountAgencyRegister, param);
        }


        /// <summary>
        /// get
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uri"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private Task<T> GetAsync<T>(string uri, Dictionary<string, string> param) where T : class
        {
            // The parameters are serialized by ToQueryString and appended after "?". A "?" is
            // appended even when the dictionary is empty.
            return ReadResponse<T>(GetHttpClient().GetAsync(uri + "?" + param.ToQueryString()));
        }

        /// <summary>
        /// 异步方式发送Post请求
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uri"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private Task<T> PostAsync<T>(string uri, Dictionary<string, string> param) where T : class
        {
            // Sends the dictionary as application/x-www-form-urlencoded. Duplicate keys cannot
            // occur, because the callers assign entries through the indexer.
            return ReadResponse<T>(GetHttpClient().PostAsync(uri, new FormUrlEncodedContent(param)));
        }

        /// <summary>
        /// 发送异步删除请求
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uri"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private Task<T> DeleteAsync<T>(string uri, Dictionary<string, string> param) where T : class
        {
            // A DELETE request with a body needs an explicit HttpRequestMessage, because
            // HttpClient.DeleteAsync takes no content. RelativeOrAbsolute allows both full URLs
            // and paths resolved against BaseAddress.
            HttpRequestMessage request = new HttpRequestMessage
            {
                Method = HttpMethod.Delete,
                RequestUri = new Uri(uri, UriKind.RelativeOrAbsolute),
                Content = new FormUrlEncodedContent(param)
            };
            return ReadResponse<T>(GetHttpClient().SendAsync(request));
        }

        private Task<T> ReadResponse<T>(Task<HttpResponseMessage> response) where T : class
        {
            // Chains a continuation on the default scheduler that reads the response content as T,
            // so no caller synchronization context is captured for the deserialization.
            return response.Then(result => result.Content.ReadAsAsync<T>(), TaskScheduler.Default);
        }

        private HttpClient GetHttpClient()
        {
            // A new client is created on every call, so the current PhpApiWeb and PHPAccessToken
            // values are picked up each time.
            var httpClient = new HttpClient();
            httpClient.BaseAddress = new Uri(PhpApiWeb);
            // A request that exceeds 20 seconds is cancelled with TaskCanceledException. This is
            // caught only in BindAgency.
            httpClient.Timeout = TimeSpan.FromSeconds(20);
            httpClient.DefaultRequestHeaders.Accept.Add(
                new MediaTypeWithQualityHeaderValue("application/json"));
            // Added without header validation. With an empty token the header value is just
            // "Bearer ".
            httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + PHPAccessToken);
            return httpClient;
        }

        #region 表结构

        /// <summary>
        /// Mirrors an account object nested in each list item. Most ids are strings here, although
        /// RootDataItem.id and RegisterData.id are int.
        /// </summary>
        public class Account
        {
            public int id { get; set; }
            public string phone { get; set; }
            public string name { get; set; }
            public string platform_roles_id { get; set; }
            public string open_ways_id { get; set; }
            public string material_register_id { get; set; }
            public string factory_register_id { get; set; }
            public string agency_id { get; set; }
            public string register_at { get; set; }
            public string expire_at { get; set; }
            public string last_pay_at { get; set; }
            public string is_stoped { get; set; }
            public string salesman_id { get; set; }
            public string user_id { get; set; }
            public string deleted_at { get; set; }
            public string created_at { get; set; }
            public string updated_at { get; set; }
        }

        public class Register
        {
            public int id { get; set; }
            public string company { get; set; }
            public string domain_id { get; set; }
        }

        public class Agency_role
        {
            public int id { get; set; }
            public string name { get; set; }
        }

        /// <summary>
        /// One agency registration as returned by GetAgencyRegister. account_id is nullable so that
        /// a JSON null deserializes without error, and account, register and agency_role carry the
        /// related records when the server includes them.
        /// </summary>
        public class RootDataItem
        {
            public int id { get; set; }
            public int? account_id { get; set; }
            public string agency_id { get; set; }
            public string agency_name { get; set; }
            public string register_id { get; set; }
            public string agency_role_id { get; set; }
            public string is_stoped { get; set; }
            public string deleted_at { get; set; }
            public string created_at { get; set; }
            public string updated_at { get; set; }
            public Account account { get; set; }
            public Register register { get; set; }
            public Agency_role agency_role { get; set; }
        }

        /// <summary>
        /// Envelope for the registration list, using the same code and message convention as
        /// ResultJson.
        /// </summary>
        public class Root
        {
            public int code { get; set; }
            public string message { get; set; }
            public List<RootDataItem> data { get; set; }
        }

        /// <summary>
        /// Payload of a single registration after BindAgency. Here account_id is a string, while
        /// RootDataItem declares it as int?.
        /// </summary>
        public class AccountRegisterData
        {
            public int id { get; set; }
            public string account_id { get; set; }
            public string agency_id { get; set; }
            public string agency_name { get; set; }
            public string register_id { get; set; }
            public string agency_role_id { get; set; }
            public string is_stoped { get; set; }
            public string deleted_at { get; set; }
            public string created_at { get; set; }
            public string updated_at { get; set; }
        }

        /// <summary>
        /// Either the server reply from BindAgency or, after an exception, a locally built instance
        /// with code 1 and no data.
        /// </summary>
        public class AccountRegister
        {
            public int code { get; set; }
            public string message { get; set; }
            public AccountRegisterData data { get; set; }
        }

        //成功返回
        //{
        //    "code": 0,
        //    "message": null,
        //    "data": null
        //}
        public class Result
        {
            /// <summary>
            /// 状态标识，0表示成功 ，1表示错误 -2：账户未绑定代理商或者代理商未获得授权
            /// </summary>
            public int code { get; set; }
            /// <summary>
            /// 错误提示
            /// </summary>
            public string message { get; set; }
            /// <summary>
            /// A string, so the null data in the success reply shown above deserializes to null.
            /// </summary>
            public string data { get; set; }
        }
        #endregion
    }
}
