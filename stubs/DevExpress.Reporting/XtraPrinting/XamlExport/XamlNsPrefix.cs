// Stand-in for the enum of that name: only the members that the report service calls.
namespace DevExpress.XtraPrinting.XamlExport {
    public enum XamlNsPrefix {
        dxren
    }
}
