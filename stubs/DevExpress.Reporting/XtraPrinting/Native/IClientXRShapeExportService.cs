// Stand-in for the shape export service of the XAML exporter: only the members that the parts call.
namespace DevExpress.XtraPrinting.Native {
    public partial interface IClientXRShapeExportService {
    }
}
