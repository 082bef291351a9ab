/*
 * Domain identifier, name and description, under property names that carry a domain_ prefix.
 */
namespace com.zenravan.oauth2.Model
{
    public class DomainCreation
    {
        public string domain_id { get; set; }
        public string domain_name { get; set; }
        public string description { get; set; }
    }
}
