/*
 * Holds an app's identifier, name and title as strings.
 */
namespace com.zenravan.oauth2.Model
{
    public class App
    {
        public string id { get; set; }
        public string name { get; set; }
        public string title { get; set; }
    }
}
