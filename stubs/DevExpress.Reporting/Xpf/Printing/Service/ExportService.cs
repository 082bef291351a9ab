// Stand-in for the export service base (document export is a renderer, not rebuilt): only the members that the parts call.
using System;
using DevExpress.Xpf.Printing.Service.Native.Services;
namespace DevExpress.Xpf.Printing.Service {
    public partial class ExportService : IExportService {
        public static readonly UriTemplate GetResourceUriTemplate = new UriTemplate("resource?key={key}");
        public ExportService(IIntermediateExportService intermediateExportService, IDALService dalService, ICleanService cleanService) {
        }
        public static void StaticInitialize() { }
    }
}
