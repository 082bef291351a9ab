/*
 * Builds form or query parameters for each account-service operation and sends them through one
 * shared HttpClient. The four token methods all post to the access-token path with client_id,
 * client_secret and a grant_type. The other calls start from GetAccessToken, which rejects a
 * missing token, and then add their own fields. Every request passes through GetAsync, PostAsync,
 * PutAsync or DeleteAsync into ReadResponse. Argument checks throw at call time, before any
 * request is sent or any Task is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using com.zenravan.oauth2.Exceptions;
using com.zenravan.oauth2.Extensions;
using com.zenravan.oauth2.Model;

namespace com.zenravan.oauth2
{
    /// <summary>
    /// Wrapper over the account service's HTTP API; every call uses one client, built on first use from
    /// the config, and unwraps the service's code/message/data envelope.
    /// </summary>
    public class OAuthService : IOAuthService
    {
        /// <summary>
        /// Supplies baseUri, the client id and secret, and the admin account; it is read on every
        /// token request and when the client is first built.
        /// </summary>
        private readonly OAuthConfig _config;
        /// <summary>
        /// Guards the lazy creation in GetHttpClient so that concurrent first calls build only one
        /// client.
        /// </summary>
        private readonly object _clientLock = new object();
        private HttpClient _httpClient;
        /// <summary>
        /// Each of these paths is relative and resolves against the client's BaseAddress; the four
        /// grant methods share this token path.
        /// </summary>
        private const string authorization_url = "/api/oauth/accessToken";
        private const string current_user_url = "/api/user";
        private const string users_url = "/api/users/";
        private const string user_app = "/api/user/app";
        private const string create_domain_url = "/api/domain";
        /// <summary>
        /// These are format templates in which {0} becomes domainId; for example, domainId "7"
        /// gives /api/domains/7/users.
        /// </summary>
        private const string get_domain_users = "/api/domains/{0}/users";
        private const string get_domain_info = "/api/domains/{0}";

        public OAuthService(OAuthConfig config)
        {
            _config = config;
        }

        private HttpClient GetHttpClient()
        {
            // One shared client, created on first use with a 20 second timeout; relative paths below resolve
            // against baseUri.
            lock (_clientLock)
            {
                if (_httpClient == null)
                {
                    // BaseAddress and Timeout are set here because HttpClient refuses changes to
                    // them once it has sent a request. baseUri must be absolute, or the Uri
                    // constructor throws.
                    var httpClient = new HttpClient { BaseAddress = new Uri(_config.baseUri), Timeout = TimeSpan.FromSeconds(20) };
                    // Asks for JSON on every request, which matches the ReadAsAsync parsing in
                    // ReadResponse.
                    httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    _httpClient = httpClient;
                }
                return _httpClient;
            }
        }

        public Task<AccessToken> GetClientCredentials()
        {
            var param = new Dictionary<string, string> 
            {
                {"client_id",_config.client_id},
                {"client_secret",_config.client_secret},
                {"grant_type",GrantType.client_credentials.ToString()}
            };

            return PostAsync<AccessToken>(authorization_url, param);
        }

        public Task<AccessToken> AuthorizationCode(string code)
        {
            // The code is posted together with the client credentials, and redirect_uri is sent as
            // an empty string.
            var param = new Dictionary<string, string> 
            {
                {"client_id",_config.client_id},
                {"client_secret",_config.client_secret},
                {"grant_type",GrantType.authorization_code.ToString()},
                {"redirect_uri",""},
                {"code",code}
            };
            return PostAsync<AccessToken>(authorization_url, param);
        }

        public Task<AccessToken> Authorization(string username, string password)
        {
            var param = new Dictionary<string, string> 
            {
                {"client_id",_config.client_id},
                {"client_secret",_config.client_secret},
                {"grant_type",GrantType.password.ToString()},
                {"username",username},
                {"password",password}
            };
            return PostAsync<AccessToken>(authorization_url, param);
        }

        public Task<AccessToken> AuthorizationByAdmin()
        {
            // Runs the password grant with the admin name and password from the config, using the
            // same path and reply handling as Authorization.
            return Authorization(_config.adminUserName, _config.adminPasswd);
        }

        public Task<AccessToken> RefreshToken(string refreshToken)
        {
            var param = new Dictionary<string, string> 
            {
                {"client_id",_config.client_id},
                {"client_secret",_config.client_secret},
                {"grant_type",GrantType.refresh_token.ToString()},
                {"refresh_token",refreshToken}
            };

            return PostAsync<AccessToken>(authorization_url, param);
        }

        public Task<User> GetUser(string accessToken)
        {
            // Sends GET /api/user with access_token as the only query field.
            return GetAsync<User>(current_user_url, GetAccessToken(accessToken));
        }

        public Task<User> GetUser(string accessToken, string id)
        {
            // A null or empty id throws before any request, so the path never ends at a bare
            // /api/users/. For example, id "42" gives /api/users/42.
            if (string.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException("id");
            }
            return GetAsync<User>(users_url + id, GetAccessToken(accessToken));
        }

        public Task<User> GetUsers(string accessToken, string phone)
        {
            // Sends the phone number as a query field on /api/users, which has no trailing slash,
            // and reads the reply as a single User.
            return GetAsync<User>("/api/users", GetAccessToken(accessToken).Append("phone", phone));
        }

        public Task<User> ModifyCurrentUser(string accessToken, Dictionary<string, string> values)
        {
            // Sends a PUT with a form body made of access_token plus every pair in values, so the
            // caller decides which fields to change.
            return PutAsync<User>(current_user_url, GetAccessToken(accessToken).Append(values));
        }

        public Task<DomainUserRole> GetDomainUserRole(string accessToken, string domainId)
        {
            var param = GetAccessToken(accessToken);
            // domain_id is added only when domainId is given; null or empty leaves it out of the
            // query. GetDomainUserPermissions and GetDomainUserRoles follow the same rule.
            if (!string.IsNullOrEmpty(domainId))
            {
                param.Append("domain_id", domainId);
            }
            return GetAsync<DomainUserRole>("/api/user/role", param);
        }

        public Task<DomainUserPermission> GetDomainUserPermissions(string accessToken, string domainId = null)
        {
            var param = GetAccessToken(accessToken);
            if (!string.IsNullOrEmpty(domainId))
            {
                param.Append("domain_id", domainId);
            }
            return GetAsync<DomainUserPermission>("/api/user/permission", param);
        }

        public Task<DomainUserRole> GetDomainUserRoles(string accessToken, string domainId = null)
        {
            var param = GetAccessToken(accessToken);
            if (!string.IsNullOrEmpty(domainId))
            {
                param.Append("domain_id", domainId);
            }
            return GetAsync<DomainUserRole>("/api/user/rolePermission", param);
        }

        public Task<SetRoleResult> SetUserRole(string accessToken, string userId, string roleName, string domainId = null)
        {
            // userId and roleName are checked before the token. If both userId and the token are
            // missing, the exception therefore names userId.
            if (string.IsNullOrEmpty(userId))
            {
                throw new ArgumentNullException("userId");
            }
            if (string.IsNullOrEmpty(roleName))
            {
                throw new ArgumentNullException("roleName");
            }

            var param = GetAccessToken(accessToken);
            param.Append("user_id", userId);
            param.Append("role_name", roleName);
            if (!string.IsNullOrEmpty(domainId))
            {
                param.Append("domain_id", domainId);
            }
            // Shares the /api/user/role path with GetDomainUserRole (GET) and DeleteUserRole
            // (DELETE); this method uses POST.
            return PostAsync<SetRoleResult>("/api/user/role", param);
        }

        public Task<User> RegisterUser(string accessToken, string phone, string password)
        {
            // The phone number is passed in the username position.
            return RegisterUser(accessToken, phone, phone, password);
        }

        public Task<User> RegisterUser(string accessToken, string username, string phone, string password)
        {
            // Checks run in the order phone, password, then the token inside GetAccessToken.
            if (string.IsNullOrEmpty(phone))
            {
                throw new ArgumentNullException("phone");
            }
            if (string.IsNullOrEmpty(password))
            {
                throw new ArgumentNullException("password");
            }

            // Posts access_token, phone and password as a form to /api/user, the same path that
            // GetUser reads with GET.
            return PostAsync<User>(current_user_url, GetAccessToken(accessToken).Append("phone", phone).Append("password", password));
        }

        public Task<User> RegisterUserForDomain(string accessToken, string phone, string password, string roleName, string domainId)
        {
            return RegisterUserForDomain(accessToken, phone, phone, password, roleName, domainId);
        }

        public Task<User> RegisterUserForDomain(string accessToken, string username, string phone, string password, string roleName, string domainId)
        {
            // All five arguments are checked before the first request, so bad input never leads to
            // a registration without the role step. The token is checked later, inside
            // RegisterUser.
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentNullException("username");
            }
            if (string.IsNullOrEmpty(phone))
            {
                throw new ArgumentNullException("phone");
            }
            if (string.IsNullOrEmpty(password))
            {
                throw new ArgumentNullException("password");
            }
            if (string.IsNullOrEmpty(domainId))
            {
                throw new ArgumentNullException("domainId");
            }
            if (string.IsNullOrEmpty(roleName))
            {
                throw new ArgumentNullException("roleName");
            }

            // Makes two requests in sequence. The role call starts only after registration yields
            // a user, and it passes user_id as a string. The inner Then replaces the SetRoleResult
            // with that user.
            return RegisterUser(accessToken, username, phone, password).Then(user => SetUserRole(accessToken, user.user_id.ToString(), roleName, domainId).Then(x => user));
        }

        public Task<List<App>> GetDomainAppList(string accessToken, int domainId)
        {
            // The service replies with an object keyed by string. Only its App values are kept, in
            // dictionary enumeration order, and the keys are dropped. The int domainId is
            // converted to text for the query.
            return GetAsync<Dictionary<string, App>>(user_app, GetAccessToken(accessToken).Append("domain_id", domainId.ToString())).Then(result => result.Values.ToList(), TaskScheduler.Default);
        }

        public Task<SetRoleResult> DeleteUser(string accessToken, string userId, string domainId)
        {
            // Sends DELETE to /api/user with user_id and domain_id carried in the form body.
            return DeleteAsync<SetRoleResult>(current_user_url, GetAccessToken(accessToken).Append("user_id", userId).Append("domain_id", domainId));
        }

        public Task<SetRoleResult> DeleteUserRole(string accessToken, string userId, string roleName, string domainId)
        {
            return DeleteAsync<SetRoleResult>("/api/user/role", GetAccessToken(accessToken).Append("user_id", userId).Append("role_name", roleName).Append("domain_id", domainId));
        }

        public void SetNewPasswd()
        {
            // Hands baseUri plus /password/phone to Process.Start, so the page opens outside this
            // client and the HttpClient is not used.
            System.Diagnostics.Process.Start(_config.baseUri + "/password/phone");
        }

        public Task<DomainCreation> CreateDomain(string accessToken, string name, string description)
        {
            // Posts domain_name and description; only the token is checked before sending.
            return PostAsync<DomainCreation>(create_domain_url, GetAccessToken(accessToken).Append("domain_name", name).Append("description", description));
        }

        public Task<DomainUsers> GetDomainUsers(string accessToken, string domainId)
        {
            if (string.IsNullOrEmpty(domainId))
            {
                throw new ArgumentNullException("domainId");
            }
            return GetAsync<DomainUsers>(string.Format(get_domain_users, domainId), GetAccessToken(accessToken));
        }

        public Task<DomainInfo> GetDomainInfo(string accessToken, string domainId)
        {
            if (string.IsNullOrEmpty(domainId))
            {
                throw new ArgumentNullException("domainId");
            }
            return GetAsync<DomainInfo>(string.Format(get_domain_info, domainId), GetAccessToken(accessToken));
        }

        private Dictionary<string, string> GetAccessToken(string accessToken)
        {
            // Every authenticated call except the SMS pair starts here, and a null or empty token
            // throws ArgumentNullException. Each call returns a new dictionary, so one request's
            // added fields never reach another request.
            if (string.IsNullOrEmpty(accessToken))
            {
                throw new ArgumentNullException("accessToken");
            }
            return new Dictionary<string, string> { { "access_token", accessToken } };
        }


        private Task<T> ReadResponse<T>(Task<HttpResponseMessage> response) where T : class
        {
            // Disposes the response once its content has been read. Code 0 returns data.data, and
            // any other code becomes an OAuthException that carries the service's code and
            // message. Both continuations are given TaskScheduler.Default, the thread-pool
            // scheduler.
            return response.Then(result => result.Content.ReadAsAsync<Response<T>>().Then(data =>
            {
                result.Dispose();
                if (data.code != 0)
                {
                    throw new OAuthException(data.code, data.message);
                }
                return data.data;
            }, TaskScheduler.Default), TaskScheduler.Default);
        }

        private Task<T> GetAsync<T>(string uri, Dictionary<string, string> param) where T : class
        {
            // A GET carries every parameter, the token included, in the query string: the path
            // plus "?" plus the ToQueryString text.
            return ReadResponse<T>(GetHttpClient().GetAsync(uri + "?" + param.ToQueryString()));
        }

        private Task<T> DeleteAsync<T>(string uri, Dictionary<string, string> param) where T : class
        {
            // HttpClient.DeleteAsync cannot take content, so a request message is built to carry
            // the form body. SendAsync resolves the relative URI against BaseAddress.
            var request = new HttpRequestMessage { Method = HttpMethod.Delete, RequestUri = new Uri(uri, UriKind.RelativeOrAbsolute), Content = new FormUrlEncodedContent(param) };
            return ReadResponse<T>(GetHttpClient().SendAsync(request));
        }

        private Task<T> PostAsync<T>(string uri, Dictionary<string, string> param) where T : class
        {
            // POST and PUT send their parameters as an application/x-www-form-urlencoded body
            // rather than in the query string.
            return ReadResponse<T>(GetHttpClient().PostAsync(uri, new FormUrlEncodedContent(param)));
        }

        private Task<T> PutAsync<T>(string uri, Dictionary<string, string> param) where T : class
        {
            return ReadResponse<T>(GetHttpClient().PutAsync(uri, new FormUrlEncodedContent(param)));
        }


        public Task<List<Domain>> GetUserDomains(string accessToken)
        {
            // Keeps only the Domain values of the keyed reply object, in dictionary enumeration
            // order.
            return GetAsync<Dictionary<string, Domain>>("/api/user/domain", GetAccessToken(accessToken)).Then(result => result.Values.ToList(), TaskScheduler.Default);
        }


        public Task<object> SendSmsCode(string accessToken, string phone)
        {
            // Builds its parameters directly rather than through GetAccessToken, and reads the
            // reply's data as a plain object because no model type applies.
            var param = new Dictionary<string, string> { { "access_token", accessToken },{ "phone",phone } };
            return PostAsync<object>("/api/sms/code", param);
        }

        public Task<object> VerifySmsCode(string accessToken, string phone, string code)
        {
            var param = new Dictionary<string, string> { { "access_token", accessToken }, { "phone", phone }, { "code", code } };
            // Uses the same /api/sms/code path as SendSmsCode, but with PUT instead of POST and
            // with the code added.
            return PutAsync<object>("/api/sms/code", param);
        }
    }
}
