// Stand-in for the enum of that name: only the members that the parts call.
namespace DevExpress.XtraPrinting.XamlExport {
    public enum XamlCompatibility {
        WPF,
        Silverlight
    }
}
