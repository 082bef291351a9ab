/*
 * Three views of one user within a domain: plain roles, roles with their permissions, or
 * permissions directly. Here user_id is a string, while User and SetRoleResult hold it as an int.
 */
using System.Collections.Generic;

namespace com.zenravan.oauth2.Model
{
    public class DomainUserRole
    {
        public Domain domain { get; set; }
        public string user_id { get; set; }
        public List<Role> roles { get; set; }
    }

    public class DomainUserRolePermission
    {
        public Domain domain { get; set; }
        public string user_id { get; set; }
        public List<RolePermissions> roles { get; set; }
    }

    public class DomainUserPermission
    {
        public Domain domain { get; set; }
        public string user_id { get; set; }
        public List<Permission> permissions { get; set; }
    }
}
