/*
 * Helpers for building request parameters. Append fills a dictionary in place and returns the same
 * instance, so calls can be chained. ToQueryString joins the dictionary's pairs into a query
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.zenravan.oauth2.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// An existing key is overwritten, not added a second time.
        /// </summary>
        public static Dictionary<TKey, TValue> Append<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            dictionary[key] = value;
            return dictionary;
        }

        /// <summary>
        /// Copies every pair from values, replacing any entry that has the same key.
        /// </summary>
        public static Dictionary<TKey, TValue> Append<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, Dictionary<TKey, TValue> values)
        {
            foreach (var key in values.Keys)
            {
                dictionary[key] = values[key];
            }
            return dictionary;
        }

        /// <summary>
        /// Only values are percent-escaped; keys go in as written. For {a: "x y", b: 1} the result
        /// is "a=x%20y&amp;b=1", in the dictionary's enumeration order, and an empty dictionary
        /// gives an empty string.
        /// </summary>
        public static string ToQueryString<TKey, TValue>(this Dictionary<TKey, TValue> dictionary) {
            return string.Join("&", dictionary.Select(kv => {
                return string.Join("=", new string[] { kv.Key.ToString(), Uri.EscapeDataString(kv.Value.ToString()) });
            }));
        }
    }
}
