// Stand-in for the exporter factory of the export service: only the members that the parts call.
using DevExpress.XtraPrinting.XamlExport;
namespace DevExpress.Xpf.Printing.Service.Native.Services.Factories {
    public partial class ExportFactory : IExportFactory {
        public IXamlPagesExporter CreateXamlPagesExporter() {
            return new XamlPagesExporter();
        }
    }
}
