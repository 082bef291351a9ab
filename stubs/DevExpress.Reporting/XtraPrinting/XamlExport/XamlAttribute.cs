// Stand-in for the XAML attribute names: only the members that the parts call.
namespace DevExpress.XtraPrinting.XamlExport {
    public static partial class XamlAttribute {
        public const string DesignPropertiesXRControlCustomProperties = "DesignProperties.XRControlCustomProperties";
    }
}
