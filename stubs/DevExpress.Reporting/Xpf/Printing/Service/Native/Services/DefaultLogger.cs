// Stand-in for the default logger of the export service: only the members that the parts call.
using System.Diagnostics;
namespace DevExpress.Xpf.Printing.Service.Native.Services {
    public static partial class DefaultLogger {
        class TraceLogger : ILoggingService {
            public void Error(string message) { Trace.TraceError(message); }
        }
        public static ILoggingService Current { get; set; } = new TraceLogger();
    }
}
