/*
 * Declares asynchronous operations for authorizing a session and for reading and changing users,
 * domains, roles and apps, returning types from the Model namespace; only the authorization flag,
 * the access token and SetNewPasswd are synchronous.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using com.zenravan.oauth2.Model;

namespace com.zenravan.oauth2
{
    public interface IOAuthUserService
    {
        /// <summary>
        /// Each authorization method reports only success as a bool; the token itself is exposed
        /// through AccessToken.
        /// </summary>
        Task<bool> AuthorizationCode(string code);
        Task<bool> Authorization(string username, string password );
        Task<bool> AuthorizationByAdmin();
        bool IsAuthorization { get;  }
        String AccessToken { get; }
        Task<User> GetCurrentUser();
        Task<List<Domain>> GetCurrentUserDomains();
        Task<User> GetUsers(String phone);
        Task<User> ModifyCurrentUser(Dictionary<String, String> values );
        Task<User> GetUser(String id);
        /// <summary>
        /// domainId defaults to null in these domain-scoped calls, so callers may omit it.
        /// </summary>
        Task<DomainUserRole> GetCurrentDomainUserRole(String domainId = null );
        Task<DomainUserPermission> GetCurrentDomainUserPermissions(String domainId = null );
        Task<DomainUserRole> GetCurrentDomainUserRoles(String domainId = null);
        Task<SetRoleResult> SetUserRole(String userId, String roleName, String domainId = null);
        /// <summary>
        /// The overloads differ only in whether a username accompanies phone and password.
        /// </summary>
        Task<User> RegisterUser(String phone, String password);
        Task<User> RegisterUser(String username, String phone, String password);
        Task<User> RegisterUserForDomain(String phone, String password, String roleName, String domainId);
        Task<User> RegisterUserForDomain(String username, String phone, String password, String roleName, String domainId);
        /// <summary>
        /// Takes the domain id as an int, while every other domain method takes it as a string.
        /// </summary>
        Task<List<App>> GetDomainAppList( int domainId );
        Task<DomainCreation> CreateDomain(String name, String description);
        Task<DomainUsers> GetDomainUsers(String domainId);
        Task<DomainInfo> GetDomainInfo( String domainId );
        /// <summary>
        /// Deletions reuse the SetRoleResult type returned by SetUserRole.
        /// </summary>
        Task<SetRoleResult> DeleteUser(String userId, String domainId);
        Task<SetRoleResult> DeleteUserRole(String userId, String roleName, String domainId);
        void SetNewPasswd();
    }
}
