/*
 * Two aggregates built around one domain: one adds its users, the other adds its apps with their
 * users plus the domain's own users. Every map is keyed by string.
 */
using System.Collections.Generic;

namespace com.zenravan.oauth2.Model
{
    public class DomainUsers
    {
        public Domain domain { get; set; }
        public Dictionary<string, User> Users { get; set; }
    }

    public class DomainInfo
    {
        public Domain domain { get; set; }
        public Dictionary<string, AppWithUsers> apps { get; set; }
        public Dictionary<string, User> users { get; set; }
    }
}
