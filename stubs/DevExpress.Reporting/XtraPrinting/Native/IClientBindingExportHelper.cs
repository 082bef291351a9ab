// Stand-in for the binding export service of the XAML exporter: only the members that the parts call.
namespace DevExpress.XtraPrinting.Native {
    public partial interface IClientBindingExportHelper {
        string GetDefaultBindingPropertyName(object control);
        string GetBindingString(object control);
    }
}
