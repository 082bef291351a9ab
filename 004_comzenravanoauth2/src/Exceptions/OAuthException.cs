/*
 * Exception that carries a numeric error code with its message; the code stays settable
 * afterwards.
 */
using System;

namespace com.zenravan.oauth2.Exceptions
{
    public class OAuthException : Exception
    {
        public OAuthException(int code, string message) : base(message) {
            Code = code;
        }

        public int Code { get;set;}
    }
}
