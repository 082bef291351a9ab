/*
 * Keeps the AccessToken from the latest successful login and passes its access_token string to an
 * OAuthService built from the CCProd config, so callers can leave out the token argument. One of
 * the three authorization methods must complete first. Until then, every method that reads
 * AccessToken throws from its getter before any request is sent. Each login replaces the token,
 * and this class never refreshes or clears it. SetNewPasswd is the only forwarding call that does
 * not read the token.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using com.zenravan.oauth2.Extensions;
using com.zenravan.oauth2.Model;
namespace com.zenravan.oauth2
{
    public class OAuthUserService : IOAuthUserService
    {
        private readonly IOAuthService _oAuthService;
        /// <summary>
        /// Null until a login completes; every call on this instance shares it, and the next login
        /// overwrites it.
        /// </summary>
        private AccessToken _accessToken;

        public OAuthUserService()
        {
            _oAuthService = new OAuthService(OAuthConfig.CCProd());
        }

        public string AccessToken
        {
            get
            {
                // With no stored token, this throws a plain Exception at the call site, before any
                // Task is created.
                if (_accessToken == null)
                {
                    throw new Exception("用户未登录");
                }

                return _accessToken.access_token;
            }
        }

        public Task<bool> AuthorizationCode(string code)
        {
            // The token is stored before the bool is produced, and the result is true whenever the
            // reply's data was not null. AuthorizationByAdmin works the same way.
            return _oAuthService.AuthorizationCode(code).Then(at =>
            {
                _accessToken = at;
                return at != null;
            });
        }

        public Task<bool> Authorization(string username, string password)
        {
            return _oAuthService.Authorization(username, password).Then(at =>
            {
                _accessToken = at;
                return at != null;
            });
        }

        public Task<bool> AuthorizationByAdmin()
        {
            return _oAuthService.AuthorizationByAdmin().Then(at =>
            {
                _accessToken = at;
                return at != null;
            });
        }

        /// <summary>
        /// True once any login has stored a non-null token; nothing here checks whether that token
        /// is still accepted.
        /// </summary>
        public bool IsAuthorization { get { return _accessToken != null; } }

        public Task<User> GetCurrentUser()
        {
            return _oAuthService.GetUser(AccessToken);
        }

        public Task<User> GetUsers(string phone)
        {
            return _oAuthService.GetUsers(AccessToken, phone);
        }
        
        public Task<User> ModifyCurrentUser(Dictionary<string, string> values)
        {
            return _oAuthService.ModifyCurrentUser(AccessToken, values);
        }

        public Task<User> GetUser(string id)
        {
            return _oAuthService.GetUser(AccessToken, id);
        }

        public Task<DomainUserRole> GetCurrentDomainUserRole(string domainId = null)
        {
            return _oAuthService.GetDomainUserRole(AccessToken, domainId);
        }

        public Task<DomainUserPermission> GetCurrentDomainUserPermissions(string domainId = null)
        {
            return _oAuthService.GetDomainUserPermissions(AccessToken, domainId);
        }

        public Task<DomainUserRole> GetCurrentDomainUserRoles(string domainId = null)
        {
            return _oAuthService.GetDomainUserRoles(AccessToken, domainId);
        }

        public Task<SetRoleResult> SetUserRole(string userId, string roleName, string domainId = null)
        {
            return _oAuthService.SetUserRole(AccessToken, userId, roleName, domainId);
        }

        public Task<User> RegisterUser(string phone, string password)
        {
            // Passes the phone number as the username to the three-argument overload.
            return RegisterUser(phone, phone, password);
        }

        public Task<User> RegisterUser(string username, string phone, string password)
        {
            return _oAuthService.RegisterUser(AccessToken, username, phone, password);
        }

        public Task<User> RegisterUserForDomain(string phone, string password, string roleName, string domainId)
        {
            return RegisterUserForDomain(phone, phone, password, roleName, domainId);
        }

        public Task<User> RegisterUserForDomain(string username, string phone, string password, string roleName, string domainId)
        {
            // AccessToken is read before OAuthService validates the other arguments, so a missing
            // login throws before any argument error is reported.
            return _oAuthService.RegisterUserForDomain(AccessToken, username, phone, password, roleName, domainId);
        }

        public Task<List<App>> GetDomainAppList(int domainId)
        {
            return _oAuthService.GetDomainAppList(AccessToken, domainId);
        }

        public Task<DomainCreation> CreateDomain(string name, string description)
        {
            return _oAuthService.CreateDomain(AccessToken, name, description);
        }

        public Task<DomainUsers> GetDomainUsers(string domainId)
        {
            return _oAuthService.GetDomainUsers(AccessToken, domainId);
        }

        public Task<DomainInfo> GetDomainInfo(string domainId)
        {
            return _oAuthService.GetDomainInfo(AccessToken, domainId);
        }

        public Task<SetRoleResult> DeleteUser(string userId, string domainId)
        {
            return _oAuthService.DeleteUser(AccessToken, userId, domainId);
        }

        public Task<SetRoleResult> DeleteUserRole(string userId, string roleName, string domainId)
        {
            return _oAuthService.DeleteUserRole(AccessToken, userId, roleName, domainId);
        }

        public void SetNewPasswd()
        {
            // Needs no login and forwards straight to OAuthService.
            _oAuthService.SetNewPasswd();
        }

        public Task<List<Domain>> GetCurrentUserDomains()
        {
            return _oAuthService.GetUserDomains(AccessToken);
        }
    }
}
