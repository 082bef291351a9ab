// Stand-in for the stream helpers of the printing library: only the members that the parts call.
using System.IO;
using System.Text;
namespace DevExpress.XtraPrinting.Native {
    public static partial class StreamExtensions {
        public static string GetUTF8String(this MemoryStream stream) {
            return Encoding.UTF8.GetString(stream.ToArray());
        }
    }
}
