// Stand-in for the XAML attribute names: only the members that the report service calls.
namespace DevExpress.XtraPrinting.XamlExport {
    public static partial class XamlAttribute {
        public const string DesignPropertiesXRControlCustomProperties = "DesignProperties.XRControlCustomProperties";
    }
}
