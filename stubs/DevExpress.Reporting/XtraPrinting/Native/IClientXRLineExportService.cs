// Stand-in for the line export service of the XAML exporter: only the members that the report service calls.
namespace DevExpress.XtraPrinting.Native {
    public partial interface IClientXRLineExportService {
    }
}
