/*
 * An app extended with its users, in a map keyed by string.
 */
using System.Collections.Generic;

namespace com.zenravan.oauth2.Model
{
    public class AppWithUsers : App
    {
        public Dictionary<string, User> users { get; set; }
    }
}
