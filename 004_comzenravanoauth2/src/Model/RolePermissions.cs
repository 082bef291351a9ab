/*
 * A role extended with the list of its permissions.
 */
using System.Collections.Generic;

namespace com.zenravan.oauth2.Model
{
    public class RolePermissions : Role
    {
        public List<Permission> permissions { get; set; }
    }
}
