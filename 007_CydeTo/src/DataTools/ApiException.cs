using System;

namespace CydeTo
{
    /// <summary>
    /// A refusal of the main server, with the message it gave.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(string message) : base(message)
        {
        }
    }
}
