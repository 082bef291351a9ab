/*
 * Holds a role with an integer id, a name and a title.
 */
namespace com.zenravan.oauth2.Model
{
    public class Role
    {
        public int id { get; set; }
        public string name { get; set; }
        public string title { get; set; }
    }
}
