/*
 * Holds a domain's identifier, name and description as strings.
 */
namespace com.zenravan.oauth2.Model
{
    public class Domain
    {
        public string id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
    }
}
