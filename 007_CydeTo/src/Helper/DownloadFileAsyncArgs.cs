/*
 * Value type holding one public file-name field; assigning or passing it copies that string
 * reference along with the struct.
 */
using System.Runtime.Remoting.Messaging;

namespace Helper
{
    public struct DownloadFileAsyncArgs
    {
        public string filename;
    }
}
