/*
 * Exception that carries an HTTP status code with its message; the code is fixed once the
 * constructor sets it.
 */
using System.Net;

namespace com.zenravan.oauth2.Exceptions
{
    public class HttpException : System.Exception
    {
        public HttpException(HttpStatusCode statusCode, string message) : base(message) {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; private set; }
    }
}
