/*
 * Reports whether an exception is a SocketException, or an HttpRequestException whose innermost
 * cause is exactly a SocketException.
 */
using System;
using System.Net.Http;
using System.Net.Sockets;


namespace CydeTo.Helper
{
    public class ExceptionHelper
    {
        public static bool CheckIsSocketException(Exception ex)
        {
            if (ex is SocketException)
            {
                return true;
            }
            else if (ex is HttpRequestException)
            {
                var he = ex as HttpRequestException;
                // GetBaseException follows InnerException to the innermost one; the exact type
                // test excludes SocketException subclasses.
                var bex = he.GetBaseException();
                if(bex != null && bex.GetType() == typeof(SocketException))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
