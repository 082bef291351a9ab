/*
 * Pairs a string domain id with an integer user id.
 */
namespace com.zenravan.oauth2.Model
{
    public class SetRoleResult
    {
        public string domain_id { get; set; }
        public int user_id { get; set; }
    }
}
