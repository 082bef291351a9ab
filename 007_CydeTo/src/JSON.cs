/*
 * Wraps Json.NET with its default settings.
 */
using Newtonsoft.Json;

namespace CydeTo
{
    /// <summary>
    /// JSON text to objects and back.
    /// </summary>
    public static class JSON
    {
        public static T parse<T>(string json)
        {
            // Null or empty text gives default(T) without calling the parser, for example null for
            // a class and 0 for int.
            return string.IsNullOrEmpty(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }

        public static string stringify(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
