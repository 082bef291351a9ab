// Stand-in for DevExpress `DevExpress.XtraPrinting.XamlExport.XamlCompatibility`: only the members that the parts call.

namespace DevExpress.XtraPrinting.XamlExport {
    public enum XamlCompatibility { WPF, Silverlight }
}
