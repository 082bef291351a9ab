// Stand-in for the interface of that name: only the members that the parts call.
using DevExpress.XtraPrinting.XamlExport;
namespace DevExpress.Xpf.Printing.Service.Native.Services.Factories {
    public partial interface IExportFactory {
        IXamlPagesExporter CreateXamlPagesExporter();
    }
}
