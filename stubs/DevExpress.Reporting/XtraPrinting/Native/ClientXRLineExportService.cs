// Stand-in for the line export service of the XAML exporter (a renderer, not rebuilt): only the members that the parts call.
namespace DevExpress.XtraPrinting.Native {
    public partial class ClientXRLineExportService : IClientXRLineExportService {
    }
}
