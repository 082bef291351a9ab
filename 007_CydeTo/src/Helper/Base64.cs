/*
 * Turns Base64 text into bytes, then into a string using the encoding the caller gives.
 */
using System;
using System.Text;

namespace CydeTo.Helper
{
    public static class Base64
    {
        public static string DecodeBase64ToString(Encoding encoding, string base64)
        {
            return encoding.GetString(Convert.FromBase64String(base64));
        }
    }
}
