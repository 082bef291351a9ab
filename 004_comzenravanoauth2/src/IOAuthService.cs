/*
 * Declares the client contract for the account service. It offers four ways to obtain an
 * AccessToken: client credentials, an authorization code, a username and password, or the
 * configured admin account. It then covers user, domain, role and SMS-code operations, and each of
 * these takes an access token string on every call. OAuthService implements it over HTTP, and
 * OAuthUserService stores one token and forwards calls to it. Every member except SetNewPasswd
 * returns a Task, so callers can chain on the result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using com.zenravan.oauth2.Model;

namespace com.zenravan.oauth2
{
    public interface IOAuthService
    {
        Task<AccessToken> GetClientCredentials();

        Task<AccessToken> AuthorizationCode(string code);

        Task<AccessToken> Authorization(string username, string password);

        Task<AccessToken> AuthorizationByAdmin();

        /// <summary>
        /// OAuthService sends this argument as the refresh_token value of a refresh_token grant.
        /// </summary>
        Task<AccessToken> RefreshToken(string accessToken);

        Task<User> GetUser(string accessToken);

        Task<User> ModifyCurrentUser(string accessToken, Dictionary<string, string> values);

        Task<User> GetUser(string accessToken, string id);

        Task<User> GetUsers(string accessToken, string phone);

        Task<List<Domain>> GetUserDomains(string accessToken);

        /// <summary>
        /// In OAuthService a null or empty domainId leaves domain_id out of the request entirely.
        /// </summary>
        Task<DomainUserRole> GetDomainUserRole(string accessToken, string domainId = null);

        Task<DomainUserPermission> GetDomainUserPermissions(string accessToken, string domainId = null);

        Task<DomainUserRole> GetDomainUserRoles(string accessToken, string domainId = null);

        Task<SetRoleResult> SetUserRole(string accessToken, string userId, string roleName, string domainId = null);

        Task<User> RegisterUser(string accessToken, string phone, string password);

        Task<User> RegisterUser(string accessToken, string username, string phone, string password);

        /// <summary>
        /// Registers the user, then assigns roleName in domainId, and yields the registered User
        /// rather than the role result.
        /// </summary>
        Task<User> RegisterUserForDomain(string accessToken, string phone, string password, string roleName, string domainId);

        Task<SetRoleResult> DeleteUser(string accessToken, string userId, string domainId);

        Task<SetRoleResult> DeleteUserRole(string accessToken, string userId, string roleName, string domainId);

        Task<User> RegisterUserForDomain(string accessToken, string username, string phone, string password, string roleName, string domainId);

        Task<List<App>> GetDomainAppList(string accessToken, int domainId);
        Task<DomainCreation> CreateDomain(string accessToken, string name, string description);

        Task<DomainUsers> GetDomainUsers(string accessToken,string domainId);

        Task<DomainInfo> GetDomainInfo(string accessToken,string domainId);

        /// <summary>
        /// Opens a password-reset page instead of sending a request, so there is nothing to await.
        /// </summary>
        void SetNewPasswd();

        Task<object> SendSmsCode(string accessToken, string phone);

        Task<object> VerifySmsCode(string accessToken, string phone, string code);
    }
}
